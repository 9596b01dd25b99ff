#region make Skill_U516000 攻势
//attack
public class Skill_U516000 : Skill
{
    public override string valueTips
    {
        get { return ("伤害提高" + K("attack").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        // Half a point of attack per level, 500 times the step Skill_U515000 uses for the same
        // key.
        SetAttachSkillProperty("attack", level * 0.5f);
    }
}

#endregion
