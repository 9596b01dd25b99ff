#region make Skill_U516004  灼热

//持续时间 time 0.5s
public class Skill_U516004 : Skill
{
    public override string valueTips
    {
        get { return ("持续时间提高" + K("time").value.T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // The key is time; each level adds 0.5, so level 2 attaches 1.0, which valueTips shows
        // without P(100).
        SetAttachSkillProperty("time", level * 0.5f);
    }
}

#endregion
