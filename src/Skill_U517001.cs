#region Skill_U517001  愈合
//冷却时间 0.3%
public class Skill_U517001 : Skill
{
    public override string valueTips
    {
        get { return ("冷却时间减少" + K(K_Cooldown).value.T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        maxLevel = 20;
        // The negated per-level step keeps the reduction growing with level: level 12 attaches 12
        // * -0.3 = -3.6 to K_Cooldown.
        SetAttachSkillProperty(K_Cooldown, -level * 0.3f);
    }
}

#endregion
