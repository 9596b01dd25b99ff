/// <summary>
/// Attaches defense at 5 per level, so level 4 gives 20; the tip reads it back.
/// </summary>
public class Skill_U014003 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("额外防御" + Extension.T(K("defense").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("defense", level * 5f);
    }
}
