/*
 * Defines an explosion skill and its upgrades. PropertyHandle sets the values and loads them into
 * the shared explosion effector, sets its effect resource, and routes each body hit to
 * ExplosionHurt. That method may freeze the hit body for "time" seconds, based on frozePr. Both
 * frozePr and time start at zero, so no freeze happens until C518004 writes them or the C518101
 * subclass sets them. C518003 writes a negative MP cost with the extra true flag.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 主动技能：爆炸
/// </summary>
public class Skill_C518001 : Skill, IActiveSkill
{
    public static string Name
    {
        get
        {
            return Extension.L("Skill_C518001_Name");
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C518001_Tip", this.SN(this.K("HitInterval").value), this.SN(this.K("AttackRate").value.P(100)), this.SN(this.K("ContinueTime").value), this.SN(this.K(K_Cooldown).value), this.SN(this.K(K_ExpendMp).value));
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("U518000");
            list.Add("U518001");
            list.Add("U518002");
            
            return list;
        }
    }
    protected override void PropertyHandle()
    {
        ActiveSkill.SetActive(this);

        this.rootId = this.id;
        this.K("ContinueTime").baseValue = 3f;
        this.K("HitInterval").baseValue = 0.2f;
        this.K("CriticalDamage").baseValue = 0f;
        this.K(K_Cooldown).baseValue = 300;
        // AttackRate is 1 plus 0.2 per level, so level 5 gives 2.
        this.K("AttackRate").baseValue = 1 + level * 0.2f;
        // The cost grows 10% per level, so level 3 costs 390.
        this.K(K_ExpendMp).baseValue = 300 * (1 + this.level * 0.1f);

        this.K("frozePr").baseValue = 0;
        this.K("time").baseValue = 0;

        // Init reads the values set above, so these steps must come first; the third argument is
        // always passed as 0.
        this.SE.explosion.Init(this.K("HitInterval").value, this.K("AttackRate").value, 0, this.K("CriticalDamage").value, this.K("ContinueTime").value);
        this.SE.explosion.effectObject = "Effect/Skill/Boom/BigBoom1/Explosion";
        // The handler is assigned, so each run of PropertyHandle leaves one subscription.
        this.SE.explosion.onHitBody = this.ExplosionHurt;
    }
    protected override void UseHandle()
    {
        this.SE.explosion.Use();
    }
    protected virtual void ExplosionHurt(Body body)
    {
        // Since the base frozePr is 0, this branch is skipped until something raises that value.
        if (K("frozePr").value.R())
        {
            Buff buff = new Buff(this, this.K("time").value);
            // The id is built from this skill instance, so every freeze it applies has the same
            // buff id.
            buff.id = this.uniqueID + "_" + this.id;
            buff.SetFrozen();
            body.buffController.AddBuff(buff);
        }
    }
}
public class Skill_C518101 : Skill_C518001
{
    public static new string Name
    {
        get
        {
            return Extension.L("Skill_C518101_Name");
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C518101_Tip", base.valueTips, this.K("frozePr").value.P(100).T(), this.K("time").value.ToString().T());
        }
    }
    protected override void PropertyHandle()
    {
        // The base sets onHitBody and effectObject; this override only changes numbers and then
        // reloads the effector.
        base.PropertyHandle();
        this.K("ContinueTime").baseValue = 3f;
        this.K("HitInterval").baseValue = 0.2f;
        this.K(K_Cooldown).baseValue = 300;
        // At level 4 this gives 1 + 2 = 3.
        this.K("AttackRate").baseValue = 1 + level * 0.5f;

        this.K("frozePr").baseValue = 0.25f;
        // time is level + 1, with its maximum set to 10 on the next line.
        this.K("time").baseValue = level + 1;
        this.K("time").baseValueMax = 10;
        // This replaces the base cost of 300 * (1 + 0.1 * level); level 5 now costs 240.
        this.K(K_ExpendMp).baseValue = 120 * (1 + this.level * 0.2f);
        // A second Init is needed because the one in the base captured the values from before the
        // overrides.
        this.SE.explosion.Init(this.K("HitInterval").value, this.K("AttackRate").value, 0, this.K("CriticalDamage").value, this.K("ContinueTime").value);
    }
    protected override void ExplosionHurt(Body body)
    {
        if (K("frozePr").value.R())
        {
            Buff buff = new Buff(this, this.K("time").value);
            buff.id = this.uniqueID + "_" + this.id;
            buff.SetFrozen();
            body.buffController.AddBuff(buff);
        }
    }
}
public class Skill_C518003 : Skill
{
    public static string Name
    {
        get
        {
            return Skill_C518001.Name.EC(HurtType.ICE) + "减少消耗";
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C518003_Tip", this.N(Skill_C518001.Name.EC(HurtType.ICE)), this.SN((-this.K(K_ExpendMp).value).P(100)));
        }
    }
    protected override void PropertyHandle()
    {
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }

        // Level 10 writes -0.1; the true flag is passed along with it, and valueTips flips the
        // sign to show 10%.
        SetSkillProperty("C518001", K_ExpendMp, level * -0.01f,true);

        // The floor of -0.99 on this skill's own value keeps the reduction under 100%.
        this.K(K_ExpendMp).baseValueMin = -0.99f;
    }
}
/// <summary>
/// 被动技能：冰冻概率
/// </summary>
public class Skill_C518004 : Skill
{
    public static string Name
    {
        get
        {
            return Skill_C518001.Name.EC(HurtType.ICE) + "冰冻";
        }
    }
    public override string valueTips
    {
        get
        {
            return Extension.L("Skill_C518004_Tip", this.N(Skill_C518001.Name.EC(HurtType.ICE)), this.K("frozePr").value.P(100).T(), this.K("time").value.T(), Buff.E(BuffEffectType.Froze));
        }
    }
    protected override void PropertyHandle()
    {
        if (this.role != null)
        {
            UpdateSkillChange(this.role.skillController);
        }

        // At level 5 this writes frozePr 0.2 and a freeze time of 2.
        SetSkillProperty("C518001", "frozePr", level * 0.02f + 0.1f);
        SetSkillProperty("C518001", "time", level * 0.2f + 1);

        // Both caps apply to this skill's own values.
        this.K("frozePr").baseValueMax = 0.8f;
        this.K("time").baseValueMax = 10;
    }
}
