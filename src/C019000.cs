/// <summary>
/// 闪电技能技能
/// </summary>
public class Skill_C019005 : Skill_C019004
{
    public new static string Name
    {
        get
        {
            return L("Skill_C019005_Name");
        }
    }

    /// <summary>
    /// The parent's tip text fills the first slot of this class's localized template, and the
    /// crit-chance figure fills the second.
    /// </summary>
    public override string valueTips
    {
        get
        {
            return L("Skill_C019005_Tip", new string[2] { base.valueTips, SN(P(K("SufferCriticalChance").value)) });
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Assigned after base.PropertyHandle, so it overrides any value the parent call gave this
        // key.
        K("SufferCriticalChance").baseValue = 0.25f;
    }

    /// <summary>
    /// base.OnAttackHit is not called, so each hit adds only this buff to the struck body. The buff
    /// lasts ContinueTime and carries the attack and crit-chance changes.
    /// </summary>
    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("ContinueTime").value);
        buff.SetProperty("sufferAttack", K("SufferAttack").value);
        buff.SetProperty("sufferCriticalChance", K("SufferCriticalChance").value, true);
        data.sufferBody.buffController.AddBuff(buff);
    }
}

/// <summary>
/// 闪电附魔
/// </summary>
public class Skill_C019006 : Skill_C019005
{
    public new static string Name
    {
        get
        {
            return L("Skill_C019006_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C019006_Tip", new string[2] { base.valueTips, SN(P(K("SufferCriticalDamage").value)) });
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Grows 0.1 per level from 0.6; for example, level 4 gives 0.4 + 0.6 = 1.0.
        K("SufferCriticalDamage").baseValue = level * 0.1f + 0.6f;
    }

    /// <summary>
    /// Builds the whole buff again rather than calling the parent, so a hit adds one buff holding
    /// all three properties instead of two separate buffs.
    /// </summary>
    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("ContinueTime").value);
        buff.SetProperty("sufferAttack", K("SufferAttack").value);
        buff.SetProperty("sufferCriticalChance", K("SufferCriticalChance").value, true);
        buff.SetProperty("sufferCriticalDamage", K("SufferCriticalDamage").value, true);
        data.sufferBody.buffController.AddBuff(buff);
    }
}
