/*
 * An active skill that launches SE.infiniteBall and, through its onHitBody callback, can follow a
 * hit with SE.repelBlast, plus five upgrade subclasses. PropertyHandle sets base values,
 * configures both members and installs the callback; UseHandle reinitializes them from the current
 * values before each launch. Subclasses call base.PropertyHandle and then overwrite values, and
 * C513401 and C513501 both derive from C513301 rather than from each other. The passives C513002
 * to C513005 write into this family under the id "C513001" with the keys criticalChance,
 * criticalDamage, attackBlast, pr, repel, stun, time and the cooldown.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 默认技能
/// </summary>
public class Skill_C513001 : Skill, IActiveSkill
{
    public static string Name
    {
        get
        {
            return "Skill_C513001_Name".L();
        }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get
        {
            return "Skill_C513001_Tip".L(K("AttackRate").value.P().SN(), hurtElement.E, K(K_Cooldown).value.SN(),K(K_ExpendMp).value.SN());
        }
    }
    /// <summary>
    /// A fresh list of seven unit ids, U513000 to U513006, is built on each read.
    /// </summary>
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> r = new List<string>();
            r.Add("U513000");
            r.Add("U513001");
            r.Add("U513002");
            r.Add("U513003");
            r.Add("U513004");
            r.Add("U513005");
            r.Add("U513006");
            return r;
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        ActiveSkill.SetActive<Skill_C513001>(this);
        rootId = id;
        K(K_Cooldown).baseValue = 20;
        // Lowered by C513002, never below 5.
        K(K_Cooldown).baseValueMin = 5;
        // AttackRate is 2 plus 0.1 per level, 3 at level 10; the cost is 120 × (1 + 0.05 × level),
        // 180 at level 10.
        K("AttackRate").baseValue = 2 + level * 0.1f;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.05f);
        // criticalChance through pr start at 0 in the base skill; subclasses and the passives
        // raise them.
        K("criticalChance").baseValue = 0;
        K("criticalDamage").baseValue = 0;
        K("attackBlast").baseValue = 0;
        K("time").baseValue = 0;
        K("repel").baseValue = 0;
        K("stun").baseValue = 0;
        K("pr").baseValue = 0;
        SE.infiniteBall.Init(K("AttackRate").value, K("criticalChance").value, K("criticalDamage").value);
        SE.infiniteBall.effectObject = BallType.SKILL2006;
        // The callback reads pr and stun at hit time, so later changes apply without reinstalling
        // it; the two checks are independent, so one hit may trigger both Use and UseStun.
        SE.infiniteBall.onHitBody = (Body body) =>
        {
            if (K("pr").value.R())
                SE.repelBlast.Use(body);
            if (K("stun").value.R())
                SE.repelBlast.UseStun(body);
        };
        SE.repelBlast.Init(K("attackBlast").value, K("time").value, K("repel").value);
        SE.repelBlast.SetStun(K("stun").value);
    }
    /// <summary>
    /// 使用技能
    /// </summary>
    protected override void UseHandle()
    {
        // Subclasses assign their values after base.PropertyHandle has already run these Init
        // calls, so this re-initialization is what carries their numbers, and any passive changes,
        // into the launch.
        SE.infiniteBall.Init(K("AttackRate").value, K("criticalChance").value, K("criticalDamage").value);
        SE.repelBlast.Init(K("attackBlast").value, K("time").value, K("repel").value);
        SE.repelBlast.SetStun(K("stun").value);
        SE.infiniteBall.Use();
    }
}
/// <summary>
/// 屠杀技伤增加
/// </summary>
public class Skill_C513101 : Skill_C513001
{
    public static new string Name
    {
        get
        {
            return "Skill_C513101_Name".L();
        }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get
        {
            return "Skill_C513101_Tip".L(base.valueTips, K("criticalChance").value.P().SN(), K("criticalDamage").value.P().SN());
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Cooldown drops to 10; AttackRate becomes 2 + 0.2 × level, 4 at level 10, and critical
        // damage grows by 0.2 per level.
        K(K_Cooldown).baseValue = 10;
        K("AttackRate").baseValue = 2 + level * 0.2f;
        K("criticalChance").baseValue = 0.2f;
        K("criticalDamage").baseValue = level * 0.2f;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.08f);
    }
}
public class Skill_C513201 : Skill_C513101
{
    public static new string Name
    {
        get
        {
            return "Skill_C513201_Name".L();
        }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get
        {
            return "Skill_C513201_Tip".L(base.valueTips, K("pr").value.P().SN(), K("attackBlast").value.P().SN(),K("stun").value.P().SN(),BuffEffectType.Stun.E(),K("time").value.SN());
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("AttackRate").baseValue = 2 + level * 0.3f;
        // At level 5 attackBlast is 0.7; stun and pr both start at 0.05, repel at 2 and time at 3,
        // and the cost at level 10 is 120 × 2.2 = 264.
        K("attackBlast").baseValue = level * 0.1f + 0.2f;
        K("time").baseValue = 3;
        K("repel").baseValue = 2;
        K("stun").baseValue = 0.05f;
        K("pr").baseValue = 0.05f;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.12f);
    }
}
public class Skill_C513301 : Skill_C513201
{
    public static new string Name
    {
        get
        {
            return "Skill_C513301_Name".L();
        }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get
        {
            return "Skill_C513301_Tip".L(base.valueTips, K("criticalChance").value.P().SN(), K("criticalDamage").value.P().SN(), K("pr").value.P().SN(), K("attackBlast").value.P().SN(), K("stun").value.P().SN(), BuffEffectType.Stun.E(), K("time").value.SN());
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K(K_Cooldown).baseValue = 10;
        // AttackRate is 2 + 0.4 × level, 6 at level 10, with critical damage 0.3 per level and a
        // cost of 300 at level 10.
        K("AttackRate").baseValue = 2 + level * 0.4f;
        K("criticalChance").baseValue = 0.2f;
        K("criticalDamage").baseValue = level * 0.3f;
        K("attackBlast").baseValue = level * 0.1f + 0.2f;
        K("time").baseValue = 3;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.15f);
    }
}
public class Skill_C513401 : Skill_C513301
{
    public static new string Name
    {
        get
        {
            return "Skill_C513401_Name".L();
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K(K_Cooldown).baseValue = 10;
        // At level 10: AttackRate 7, critical chance 0.3, critical damage 4, cost 120 × 2.8 = 336.
        K("AttackRate").baseValue = 2 + level * 0.5f;
        K("criticalChance").baseValue = 0.3f;
        K("criticalDamage").baseValue = level * 0.4f;
        K("attackBlast").baseValue = level * 0.1f + 0.2f;
        K("time").baseValue = 3;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.18f);
    }
}
public class Skill_C513501 : Skill_C513301
{
    public static new string Name
    {
        get
        {
            return "Skill_C513501_Name".L();
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K(K_Cooldown).baseValue = 10;
        // Built on C513301 like C513401 but with larger factors; at level 10 AttackRate is 8,
        // critical damage 5 and the cost 120 × 3.4 = 408.
        K("AttackRate").baseValue = 2 + level * 0.6f;
        K("criticalChance").baseValue = 0.3f;
        K("criticalDamage").baseValue = level * 0.5f;
        K("attackBlast").baseValue = level * 0.1f + 0.2f;
        K("time").baseValue = 3;
        K(K_ExpendMp).baseValue = 120f * (1 + level * 0.24f);
    }
}
