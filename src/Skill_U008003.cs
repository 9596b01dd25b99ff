/// <summary>
/// Attaches blastTime at 0.5 per level, so level 6 gives 3; the tip reads that value back.
/// </summary>
public class Skill_U008003 : Skill
{
    public override string valueTips
    {
        get
        {
            return Extension.U("点燃持续时间提高" + Extension.T(K("blastTime").value) + "  " + levelTips);
        }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("blastTime", level*0.5f);
    }
}
