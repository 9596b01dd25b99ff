/// <summary>
/// Sets isOnly and attaches injuredPr at 0.02 per level, so level 5 gives 0.1; the tip reads it
/// back.
/// </summary>
public class Skill_U009001 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("反击概率提高" + Extension.T(Extension.P(K("injuredPr").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("injuredPr", level * 0.02f);
    }
}
