/*
 * Raises both attackTime and defenseTime from the skill level, though the tip shows only
 * attackTime.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skill_U515002 : Skill
{
    public override string valueTips
    {
        get
        {
            return ("持续时间提高" + K("attackTime").value.T() + "  " + levelTips).U();
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // Both get level × 0.5: level 2 gives 1 each.
        SetAttachSkillProperty("attackTime", level * 0.5f, false);
        SetAttachSkillProperty("defenseTime", level * 0.5f, false);
    }
}
