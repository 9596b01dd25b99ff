#region 五星技能7 make Skill_U517003  愈合
//回复效果 HpRate 5%
//生命回复5%提高 (被动)
public class Skill_U517003 : Skill
{
    public override string valueTips
    {
        get { return ("生命回复提高" + K("HpRate").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        // Health recovery HpRate gains 0.05 per level; level 4 attaches 0.20, displayed through
        // P(100) in valueTips.
        SetAttachSkillProperty("HpRate", level * 0.05f);
    }
}
#endregion
