//冷却时间 0.3%
public class Skill_U513004 : Skill
{
    public override string valueTips
    {
        get { return ("冷却时间减少" + K(K_Cooldown).value.T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        maxLevel = 20;
        // Same formula as Skill_U512004: each level subtracts 0.3, so level 10 attaches -3 to
        // K_Cooldown.
        SetAttachSkillProperty(K_Cooldown, -level * 0.3f);
    }
}
