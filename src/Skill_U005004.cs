/// <summary>
/// Sets isOnly and attaches both criticalChance_e and criticalChance_m at 0.05 per level, level 4
/// giving 0.2 each; the tip reads only criticalChance_e.
/// </summary>
public class Skill_U005004 : Skill
{
    public override string valueTips
    {
        get { return Extension.U("分裂球暴击率提高" + Extension.T(Extension.P(K("criticalChance_e").value, 100f)) + "  " + levelTips); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("criticalChance_e", level * 0.05f);
        SetAttachSkillProperty("criticalChance_m", level * 0.05f);
    }
}
