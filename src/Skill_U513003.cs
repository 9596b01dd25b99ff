/*
 * Adds 2 criticalDamage per level, so level 5 attaches 10, and shows the result in valueTips.
 */
#region Skill_U513003
public class Skill_U513003 : Skill
{
    public override string valueTips
    {
        get { return ("暴击伤害提高" + K("criticalDamage").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("criticalDamage", level * 2);
    }
}
#endregion
