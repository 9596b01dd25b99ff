/// <summary>
/// Sets isOnly and attaches prkill at 0.01 per level, so level 5 gives 0.05; the tip reads it back.
/// </summary>
public class Skill_U009103 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("即死概率提高" + Extension.T(Extension.P(K("prkill").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("prkill", level * 0.01f);
    }
}
