/*
 * Four passive skills, C511002 to C511005, raise properties of skill C511001 instead of acting on
 * their own. Each PropertyHandle calls UpdateSkillChange when a role is set. It then passes
 * level-scaled values to SetSkillProperty under the id "C511001" and sets a baseValueMax on this
 * skill's own entry for at least one of those keys. The valueTips getters read the same keys back
 * from this skill. Every Name is built from Skill_C511001.Name plus the thunder element suffix.
 */
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 被动技能
/// </summary>
public class Skill_C511002 : Skill
{
    public static string Name
    {
        get { return (Skill_C511001.Name + HurtType.THUNDER.EC()) + "感知"; }
    }
    /// <summary>
    /// 技能功能简介
    /// </summary>
    public override string simpleTips
    {
        get { return "增加电球范围"; }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return ("Skill_C511002_Tip").L((Skill_C511001.Name + HurtType.THUNDER.EC()).N(), K("Radius").value.P().SN()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // Radius grows by 0.5 per level, so level 4 gives 2; the bound of 10 on this skill's
        // Radius is reached at level 20.
        SetSkillProperty("C511001", "Radius", level * 0.5f);
        K("Radius").baseValueMax = 10;
    }
}
/// <summary>
/// 被动技能
/// </summary>
public class Skill_C511003 : Skill
{
    public static string Name
    {
        get { return (Skill_C511001.Name + HurtType.THUNDER.EC()) + "持久"; }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return ("Skill_C511003_Tip").L((Skill_C511001.Name + HurtType.THUNDER.EC()).N(), K("ContinueTime").value.SN()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // ContinueTime is 3 plus 0.2 per level: level 10 gives 5, and the bound of 8 is reached at
        // level 25.
        SetSkillProperty("C511001", "ContinueTime", 3 + level * .2f);
        K("ContinueTime").baseValueMax = 8;
    }
}
/// <summary>
/// 被动技能
/// </summary>
public class Skill_C511004 : Skill
{
    public static string Name
    {
        get { return (Skill_C511001.Name + HurtType.THUNDER.EC()) + "电磁"; }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return ("Skill_C511004_Tip").L((Skill_C511001.Name + HurtType.THUNDER.EC()).N(), K("palsyPr").value.P().SN(),BuffEffectType.Palsy.E(),K("palsyTime").value.SN()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // The f suffixes keep both divisions in floating point; level 10 gives palsyPr 0.15 and
        // palsyTime 1.2, and the bounds of 0.25 and 4 are reached at levels 30 and 150.
        SetSkillProperty("C511001", "palsyPr", level / 200f + .1f);
        SetSkillProperty("C511001", "palsyTime", level / 50f + 1);
        K("palsyPr").baseValueMax = 0.25f;
        K("palsyTime").baseValueMax = 4;
    }
}
/// <summary>
/// 被动技能
/// </summary>
public class Skill_C511005 : Skill
{
    public static string Name
    {
        get { return (Skill_C511001.Name + HurtType.THUNDER.EC()) + "闪电"; }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return ("Skill_C511005_Tip").L((Skill_C511001.Name + HurtType.THUNDER.EC()).N(),K("lightningChainPr").value.P().SN(),K("lightningChainLinksCount").value.SN(), K("lightningChainAttackRate").value.P().SN(), hurtElement.E, K("lightningChainReduction").value.P().SN()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        thunder = 1;
        if (role != null)
            UpdateSkillChange(role.skillController);
        SetSkillProperty("C511001", "lightningChainPr", level / 200f + .1f);
        // Chain attack rate is 0.5 plus 0.4 per level, 2.5 at level 5; link count and reduction
        // are fixed at 6 and -0.2, and only lightningChainPr gets a bound.
        SetSkillProperty("C511001", "lightningChainAttackRate", .5f + level * .4f);
        SetSkillProperty("C511001", "lightningChainLinksCount", 6f);
        SetSkillProperty("C511001", "lightningChainReduction", -.2f);
        K("lightningChainPr").baseValueMax = .25f;
    }
}
