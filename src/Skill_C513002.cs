/// <summary>
/// 被动技能
/// </summary>
public class Skill_C513002 : Skill
{
    public static string Name
    {
        get
        {
            return (Skill_C513001.Name + HurtType.PHYSICAL.EC())+ "冷却";
        }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get
        {
            return "Skill_C513002_Tip".L((Skill_C513001.Name + HurtType.PHYSICAL.EC()).N(), K(K_Cooldown).value.SN());
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // The value is negative, so each level lowers the cooldown of C513001 by 0.2; level 10
        // lowers it by 2. C513001 keeps its cooldown at 5 or above.
        SetSkillProperty("C513001", K_Cooldown, -level * 0.2f);
    }
}
