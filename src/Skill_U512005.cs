//ContinueTime
public class Skill_U512005 : Skill
{
    public override string valueTips
    {
        get { return ("持续时间提高" + K("ContinueTime").value.T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // Grows linearly and is not negated, so level 4 adds 4 * 0.3 = 1.2 to ContinueTime.
        SetAttachSkillProperty("ContinueTime", level * 0.3f);
    }
}
