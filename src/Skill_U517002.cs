/*
 * Raises ContinueTime by 0.3 per level, so level 5 attaches 1.5, and shows it without P(100) in
 * valueTips.
 */
#region  Skill_U517002  愈合
public class Skill_U517002 : Skill
{
    public override string valueTips
    {
        get { return ("持续时间提高" + K("ContinueTime").value.T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("ContinueTime", level * 0.3f);
    }
}
#endregion
