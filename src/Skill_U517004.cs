/*
 * Sets the AttackBeforePR attach property from the skill level and shows it, through P(100f), in
 * the tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skill_U517004 : Skill
{
    public override string valueTips
    {
        get
        {
            return ("碰撞触发提高" + K("AttackBeforePR").value.P(100f).T() + "  " + levelTips).U();
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // 0.005 per level: level 10 gives 0.05.
        SetAttachSkillProperty("AttackBeforePR", level * 0.005f, false);
    }
}
