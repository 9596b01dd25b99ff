#region 暴击2%提高 Skill_U516002
//暴击2% criticalChance
public class Skill_U516002 : Skill
{
    public override string valueTips
    {
        get { return ("暴击率提高" + K("criticalChance").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // Half the per-level step of Skill_U513002 on the same criticalChance key: level 5 gives
        // 0.10 rather than 0.20.
        SetAttachSkillProperty("criticalChance", level * 0.02f);
    }
}
#endregion
