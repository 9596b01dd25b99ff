/*
 * A chain of subclasses, each extending the one before, raises the maxHP figure passed to
 * SetRoleProperty as the chain goes deeper. Every PropertyHandle below Skill_C001004 calls base
 * first and then calls SetRoleProperty for maxHP again with its own formula, so the most derived
 * formula is the last one applied. From Skill_C001018 on, a pr/recovery pair also drives an HP
 * gain in OnHurtSelf. The last two classes are siblings that both extend Skill_C001030.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
/// <summary>
/// 角色技能属性
/// </summary>
public class Skill_C001004 : Skill
{
    public static new string Name { get { return Extension.L("Skill_C001004_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C001004_Tip", SN(Extension.P(K("maxHP").value, 100f))); } }

    /// <summary>
    /// Builds a new list of four unit ids on every read; no class below overrides it, so they all
    /// share this set.
    /// </summary>
    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U001011"); list.Add("U001012"); list.Add("U001013"); list.Add("U001014"); return list; } }
    protected override void PropertyHandle()
    {
        // Level 3 gives 3*0.01+0.1 = 0.13; maxHP gets the true flag, while defense gets false with
        // 0.
        SetRoleProperty("maxHP", (level * 0.01f + 0.1f), true);
        SetRoleProperty("defense", 0f, false);
    }
}

public class Skill_C001010 : Skill_C001004
{
    public static new string Name { get { return Extension.L("Skill_C001010_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("maxHP", (level * 0.012f + 0.15f), true);
    }
}
public class Skill_C001016 : Skill_C001010
{
    public static new string Name { get { return Extension.L("Skill_C001016_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("maxHP", (level * 0.014f + 0.2f), true);
    }
}
public class Skill_C001018 : Skill_C001016
{
    public static new string Name { get { return Extension.L("Skill_C001018_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C001018_Tip", base.valueTips,SN(Extension.P(K("pr").value, 100f)),SN(Extension.P(K("recovery").value, 100f))); } }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("maxHP", (level * 0.016f + 0.3f), true);
        K("pr").baseValue = 0.02f;
        K("recovery").baseValue = 0.01f;
    }
    protected override void OnHurtSelf(HurtData data)
    {
        // The gain happens only when R() on K("pr").value returns true; the HP written is the
        // current hp plus hpMax passed through Multiply with the recovery value.
        if (K("pr").value.R())
        {
            role.mainBody.SetHP(role.mainBody.hp + role.mainBody.hpMax.Multiply(K("recovery").value));
        }
    }
}
public class Skill_C001030 : Skill_C001018
{
    public static new string Name { get { return Extension.L("Skill_C001030_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("maxHP", (level * 0.018f + 0.4f), true);
    }
}
public class Skill_C001031 : Skill_C001030
{
    public static new string Name { get { return Extension.L("Skill_C001031_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("maxHP", (level * 0.025f + 0.5f), true);
        // These replace the 0.02 and 0.01 written by the inherited Skill_C001018 step, because
        // base.PropertyHandle ran first.
        K("pr").baseValue = 0.03f;
        K("recovery").baseValue = 0.02f;
        SetRoleProperty("cureRateHP", 0.01f, false);
    }
}
public class Skill_C001032 : Skill_C001030
{
    public static new string Name { get { return Extension.L("Skill_C001032_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("maxHP", (level * 0.020f + 0.5f), true);
        K("pr").baseValue = 0.04f;
        K("recovery").baseValue = 0.03f;
        SetRoleProperty("cureRateHP", 0.01f, false);
    }
}
