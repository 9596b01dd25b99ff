/*
 * Raises criticalChance by 0.04 per level and builds the tooltip from the value read back through
 * K.
 */
#region Skill_U513002
public class Skill_U513002 : Skill
{
    public override string valueTips
    {
        get { return ("暴击率提高" + K("criticalChance").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("criticalChance", level * 0.04f);
    }
}
#endregion
