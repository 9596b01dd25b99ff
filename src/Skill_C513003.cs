/// <summary>
/// 被动技能
/// </summary>
public class Skill_C513003 : Skill
{
    public static string Name
    {
        get
        {
            return (Skill_C513001.Name + HurtType.PHYSICAL.EC()) + "重伤";
        }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get
        {
            return "Skill_C513003_Tip".L((Skill_C513001.Name + HurtType.PHYSICAL.EC()).N(), K("criticalChance").value.P().SN(), K("criticalDamage").value.P().SN());
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // Critical chance for C513001 gains 0.02 per level and critical damage 0.2 per level, so
        // level 10 gives 0.2 and 2.0; the 0.5 bound on criticalChance is reached at level 25.
        SetSkillProperty("C513001", "criticalChance", level * .02f);
        SetSkillProperty("C513001", "criticalDamage", level * 0.2f);
        K("criticalChance").baseValueMax = 0.5f;
    }
}
