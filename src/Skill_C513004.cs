/// <summary>
/// 被动技能
/// </summary>
public class Skill_C513004 : Skill
{
    public static string Name
    {
        get { return (Skill_C513001.Name + HurtType.PHYSICAL.EC()) + "重击"; }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return "Skill_C513004_Tip".L((Skill_C513001.Name + HurtType.PHYSICAL.EC()).N(), K("pr").value.P().SN(), K("attackBlast").value.P().SN()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // attackBlast is 0.2 plus 0.1 per level and pr 0.05 plus 0.01 per level, so level 5 gives
        // 0.7 and 0.1; pr's 0.5 bound is reached at level 45, and repel stays 2 at every level.
        SetSkillProperty("C513001", "attackBlast", level * 0.1f + 0.2f);
        SetSkillProperty("C513001", "pr", level * 0.01f + 0.05f);
        SetSkillProperty("C513001", "repel", 2f);
        K("pr").baseValueMax = 0.5f;
    }
}
