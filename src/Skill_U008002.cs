/// <summary>
/// Attaches blastEffect at 0.5 per level, so level 4 gives 2; the tip reads it through Extension.P.
/// </summary>
public class Skill_U008002 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("燃烧伤害提高" + Extension.T(Extension.P(K("blastEffect").value, 100f)) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("blastEffect", level * 0.5f);
    }
}
