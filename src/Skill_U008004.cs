/// <summary>
/// Sets isOnly and attaches blastPr at 0.02 per level, so level 10 gives 0.2; the tip reads it
/// back.
/// </summary>
public class Skill_U008004 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("火焰冲击概率提高" + Extension.T(Extension.P(K("blastPr").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("blastPr", level * 0.02f);
    }
}
