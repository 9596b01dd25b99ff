/// <summary>
/// Sets isOnly and attaches continueTime at 0.5 per level, so level 4 gives 2; the tip shows it.
/// </summary>
public class Skill_U013002 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("持续时间提高" + Extension.T(K("continueTime").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("continueTime", level * 0.5f);
    }
}
