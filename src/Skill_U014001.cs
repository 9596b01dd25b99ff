/// <summary>
/// Sets isOnly and attaches time equal to the level, so level 3 gives 3; the tip shows it.
/// </summary>
public class Skill_U014001 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("持续时间提高" + Extension.T(K("time").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("time", level * 1f);
    }
}
