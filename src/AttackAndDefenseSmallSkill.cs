/*
 * Defines a shield skill and its upgrades. Using the active skill adds a timed buff to the role's
 * main body, then heals that body by a share of its max HP. The buff carries block value 1, the
 * invincible effect, and defense and attack when those are above zero. OnAttackBefore adds the
 * same buff without the heal. Skill_C517101 reuses the base setup and then raises its numbers. The
 * passive skills C517002 and C517003 write AttackBeforePR and Attack into C517001 through
 * SetSkillProperty.
 */
using UnityEngine;
using System.Collections.Generic;

public class Skill_C517001 : Skill, IActiveSkill
{
    public static string Name
    {
        get
        {
            return Extension.L("Skill_C517001_Name");
        }
    }
    public override string valueTips
    {
        get
        {   
            // HpRate goes through P(100) for display, while ContinueTime, cooldown and MP cost are
            // shown as they are.
            return Extension.L("Skill_C517001_Tip", this.SN(this.K("HpRate").value.P(100)), this.SN(this.K("ContinueTime").value), this.SN(this.K(K_Cooldown).value), this.SN(this.K(K_ExpendMp).value));
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U517000");
            list.Add("U517001");
            list.Add("U517002");
            list.Add("U517003");
            list.Add("U517004");

            return list;
        }
    }
    protected override void PropertyHandle()
    {
        ActiveSkill.SetActive(this);

        this.rootId = this.id;
        this.K(K_Cooldown).baseValue = 15;
        // The MP cost grows 5% per level, so level 4 gives 120 * 1.2 = 144.
        this.K(K_ExpendMp).baseValue = 120 * (1 + this.level * 0.05f);

        this.K("ContinueTime").baseValue = 3f;
        this.K("HpRate").baseValue = 0.25f;
        // Defense and AttackBeforePR start at zero here, so Trigger adds no defense unless a
        // subclass or another skill raises it.
        this.K("Defense").baseValue = 0f;
        this.K(K_AttackBeforePR).baseValue = 0f;
    }
    protected override void UseHandle()
    {
        base.UseHandle();

        // Trigger runs first, so the buff is on the body before the heal is applied.
        this.Trigger();
        // The heal is added to the current HP, so with hpMax 1000 and HpRate 0.25 the new value is
        // hp + 250.
        this.role.mainBody.SetHP(this.role.mainBody.hp + this.role.mainBody.hpMax.Multiply(K("HpRate").value));
    }
    protected override void OnAttackBefore()
    {   
        // This path gives the buff but not the heal.
        this.Trigger();
    }
    private void Trigger()
    {
        // A new Buff is made on every call, each lasting ContinueTime.
        Buff buff = new Buff(this, this.K("ContinueTime").value);
        buff.SetProperty("blockValue", 1);
        // Zero is left out, so the buff only touches defense once Defense has been raised, for
        // example by C517101.
        if (this.K("Defense").value > 0)
        {
            buff.SetDefense(this.K("Defense").value);
        }
        // Attack, raised by C517003, is applied the same way.
        if (this.K("Attack").value > 0)
        {
            buff.SetAttack(this.K("Attack").value);
        }
        buff.effectObject = Effect.Invincible;
        this.role.mainBody.buffController.AddBuff(buff);
    }
}
public class Skill_C517101 : Skill_C517001
{
    public static new string Name
    {
        get
        {
            return Extension.L("Skill_C517101_Name");
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C517101_Tip",base.valueTips,this.SN(this.K(K_AttackBeforePR).value.P(100)), this.SN(this.K("Defense").value));
        }
    }
    protected override void PropertyHandle()
    {
        // The base runs first and sets up activation and rootId; the lines below then replace its
        // numbers.
        base.PropertyHandle();
        this.K(K_Cooldown).baseValue = 12;
        this.K(K_ExpendMp).baseValue = 120 * (1 + this.level * 0.05f);

        this.K("ContinueTime").baseValue = 4f;
        // Defense grows 5 per level, so level 4 gives 20.
        this.K("Defense").baseValue = this.level * 5;
        this.K(K_AttackBeforePR).baseValue = 0.01f;
        // This second assignment to ExpendMp replaces the one above, so level 5 costs 120 * 1.5 =
        // 180.
        this.K(K_ExpendMp).baseValue = 120 * (1 + this.level * 0.1f);
    }
}
public class Skill_C517002 : Skill
{
    public static string Name
    {
        get
        {
            return Skill_C517001.Name + "攻击触发";
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C517002_Tip", this.SN(this.K(K_AttackBeforePR).value.P(100)), this.N(Skill_C517001.Name));
        }
    }
    protected override void PropertyHandle()
    {
        // UpdateSkillChange is only called once the skill belongs to a role.
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }
        // The added rate is one-eighth of a percent per level on top of 1%, so level 8 writes 0.02
        // into C517001.
        SetSkillProperty("C517001", K_AttackBeforePR, level * 0.01f / 8 + 0.01f);

        // The 0.15 cap is set on this skill's own AttackBeforePR.
        this.K(K_AttackBeforePR).baseValueMax = 0.15f;
    }
}
public class Skill_C517003 : Skill
{
    public static string Name
    {
        get
        {
            return Skill_C517001.Name + "提高攻击";
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C517003_Tip", this.N(Skill_C517001.Name), this.SN(this.K("Attack").value.P(100)));
        }
    }
    protected override void PropertyHandle()
    {
        // The Attack written below grows 0.2 per level, so level 3 adds 0.6.
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }

        // Writes "Attack", which C517001 adds to its buff.
        SetSkillProperty("C517001", "Attack", level * 0.2f);
    }
}
