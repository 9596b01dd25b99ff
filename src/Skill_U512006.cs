/*
 * Sets the AttackHitPR attach property from the skill level and shows it, through P(100f), in the
 * tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skill_U512006 : Skill
{
    public override string valueTips
    {
        get
        {
            return ("触发概率提高" + K("AttackHitPR").value.P(100f).T() + "  " + levelTips).U();
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // 0.001 per level: level 5 gives 0.005.
        SetAttachSkillProperty("AttackHitPR", level * 0.001f, false);
    }
}
