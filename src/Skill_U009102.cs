/// <summary>
/// Sets isOnly and attaches pr at 0.02 per level, so level 5 gives 0.1; the tip reads it back.
/// </summary>
public class Skill_U009102 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("概率提高" + Extension.T(Extension.P(K("pr").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("pr", level * 0.02f);
    }
}
