/*
 * Adds 1 CriticalDamage per level, so level 9 attaches 9, half the step used by Skill_U513003.
 */
#region 五星技能2 make Skill_U518001 3级五星 女巫 女巫决斗

public class Skill_U518001 : Skill
{
    public override string valueTips
    {
        get { return ("暴击伤害提高" + K("CriticalDamage").value.P(100).T() + "  " + levelTips).U(); }
    }

    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("CriticalDamage", level * 1);
    }
}

#endregion
