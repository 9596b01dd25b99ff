/// <summary>
/// Sets isOnly and attaches both width and height at 0.3 per level, so level 10 gives 3 each; the
/// tip reads only width.
/// </summary>
public class Skill_U013001 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("范围提高" + Extension.T(K("width").value) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("width", level * 0.3f);
        SetAttachSkillProperty("height", level * 0.3f);
    }
}
