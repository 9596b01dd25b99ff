/*
 * Raises ContinueTime by 0.3 per level without setting isOnly or maxLevel; level 10 attaches 3.0.
 */
#region Skill_U518002  持续时间方式 tycw cw 词条

public class Skill_U518002 : Skill
{
    public override string valueTips
    {
        get { return ("持续时间提高" + K("ContinueTime").value.T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("ContinueTime", level * 0.3f);
    }
}

#endregion
