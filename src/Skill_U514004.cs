//冷却时间 0.3%
public class Skill_U514004 : Skill
{
    public override string valueTips
    {
        get { return ("冷却时间减少" + K(K_Cooldown).value.T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        maxLevel = 20;
        // The reduction is the negated product, so level 20 yields -6 on K_Cooldown and level 0
        // attaches 0.
        SetAttachSkillProperty(K_Cooldown, -level * 0.3f);
    }
}
