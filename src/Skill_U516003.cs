#region Skill_U516003
//criticalDamage
public class Skill_U516003 : Skill
{
    public override string valueTips
    {
        get { return ("暴击伤害提高" + K("criticalDamage").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        // Same 2-per-level criticalDamage gain as Skill_U513003; level 8 attaches 16, formatted
        // with P(100) in valueTips.
        SetAttachSkillProperty("criticalDamage", level * 2);
    }
}

#endregion
