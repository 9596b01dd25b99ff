/// <summary>
/// 被动技能
/// </summary>
public class Skill_C512004 : Skill
{
    public static string Name
    {
        get { return (Skill_C512001.Name + HurtType.FIRE.EC()) + "暴击精通"; }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return ("Skill_C512004_Tip").L((Skill_C512001.Name + HurtType.FIRE.EC()).N(), K("CriticalChance").value.P().SN(), K("CriticalDamage").value.P().SN()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // Critical chance starts at 0.1 and gains 0.01 per level, so level 5 gives 0.15 and the
        // 0.2 bound is reached at level 10; critical damage is 0.5 plus 0.1 per level, 1.0 at
        // level 5, with no bound.
        SetSkillProperty("C512001", "CriticalChance", level * .01f + 0.1f);
        SetSkillProperty("C512001", "CriticalDamage", level * 0.1f + 0.5f);
        K("CriticalChance").baseValueMax = 0.2f;
    }
}
