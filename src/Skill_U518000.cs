/*
 * Raises AttackRate by 0.5 per level, matching Skill_U513000; level 6 attaches 3.0 for the
 * tooltip.
 */
#region make

public class Skill_U518000 : Skill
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
#endregion
