/// <summary>
/// 被动技能
/// </summary>
public class Skill_C512002 : Skill
{
    public static string Name
    {
        get { return (Skill_C512001.Name + HurtType.FIRE.EC()) + "持久战"; }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return ("Skill_C512002_Tip").L((Skill_C512001.Name + HurtType.FIRE.EC()).N(), K("ContinueTime").value.SN()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // Extends C512001's ContinueTime by 0.75 per level, so level 8 gives 6; this skill's own
        // ContinueTime has a baseValueMax of 15, reached at level 20.
        SetSkillProperty("C512001", "ContinueTime", level * .75f);
        K("ContinueTime").baseValueMax = 15;
    }
}
