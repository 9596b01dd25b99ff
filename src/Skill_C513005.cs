/// <summary>
/// 被动技能
/// </summary>
public class Skill_C513005 : Skill
{
    public static string Name
    {
        get
        {
            return (Skill_C513001.Name + HurtType.PHYSICAL.EC()) + "眩晕";
        }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get
        {
            return "Skill_C513005_Tip".L((Skill_C513001.Name + HurtType.PHYSICAL.EC()).N(), K("stun").value.P().SN(),BuffEffectType.Stun.E(),K("time").value.SN());
        }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // time is the level plus 3 and stun is 0.05 plus 0.02 per level, so level 5 gives 8 and
        // 0.15; stun first exceeds its 0.5 bound at level 23.
        SetSkillProperty("C513001", "time", level + 3f);
        SetSkillProperty("C513001", "stun", level * 0.02f + 0.05f);
        K("stun").baseValueMax = 0.5f;
    }
}
