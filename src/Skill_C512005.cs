/// <summary>
/// 被动技能
/// </summary>
public class Skill_C512005 : Skill
{
    public static string Name
    {
        get { return (Skill_C512001.Name + HurtType.FIRE.EC()) + "烈焰"; }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return ("Skill_C512005_Tip").L((Skill_C512001.Name + HurtType.FIRE.EC()).N(), K("fireAttack").value.P().SN()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // fireAttack for C512001 is 0.5 plus 0.05 per level, for example 1.0 at level 10; no
        // baseValueMax is set here, so it keeps growing with level.
        SetSkillProperty("C512001", "fireAttack", level * 0.05f + 0.5f);
    }
}
