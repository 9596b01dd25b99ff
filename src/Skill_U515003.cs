/*
 * Raises attackBuff by half a point per level, e.g. level 4 attaches 2.0 for the tooltip.
 */
#region 激情修复 五星技能3 Skill_U515003
public class Skill_U515003 : Skill
{
    public override string valueTips
    {
        get { return ("攻击提高" + K("attackBuff").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("attackBuff", level * 0.5f);
    }
}
#endregion
