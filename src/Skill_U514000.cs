/*
 * Raises BuffAttackRate by 0.5 per level and builds a tooltip from the value read back through K.
 */
#region Skill_U514000

public class Skill_U514000 : Skill
{
    //BuffAttackRate
    public override string valueTips
    {
        get { return ("伤害提高" + K("BuffAttackRate").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("BuffAttackRate", level * 0.5f);
    }
}
#endregion
