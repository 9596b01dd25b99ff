/// <summary>
/// 被动技能
/// </summary>
public class Skill_C512003 : Skill
{
    public static string Name
    {
        get { return (Skill_C512001.Name + HurtType.FIRE.EC()) + "敏锐直觉"; }
    }
    /// <summary>
    /// 技能说明
    /// </summary>
    public override string valueTips
    {
        get { return ("Skill_C512003_Tip").L(K(K_AttackHitPR).value.P().SN(), (Skill_C512001.Name + HurtType.FIRE.EC()).N(), K("HitContinueTime").value.SN()); }
    }
    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        // Adds 0.01 per level to C512001's on-hit chance, so level 5 gives 0.05 and the local
        // bound of 0.1 is reached at level 10; hit duration is 0.5 plus 0.5 per level, 3 at level
        // 5.
        SetSkillProperty("C512001", K_AttackHitPR, level * .01f);
        SetSkillProperty("C512001", "HitContinueTime", level * 0.5f + 0.5f);
        K(K_AttackHitPR).baseValueMax = 0.1f;
    }
}
