/// <summary>
/// Raises the AttackRate attached property by 0.5 per level, e.g. level 3 gives 1.5.
/// </summary>
public class Skill_U513000 : Skill
{
    public override string valueTips
    {
        get { return ("伤害提高" + K("AttackRate").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("AttackRate", level * 0.5f);
    }
}
