/*
 * Sets the BuffDurationTime attach property from the skill level and shows its value in the tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skill_U514001 : Skill
{
    public override string valueTips
    {
        get
        {
            return ("持续时间提高" + K("BuffDurationTime").value.T() + "  " + levelTips).U();
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // Equal to level, so level 3 gives BuffDurationTime 3.
        SetAttachSkillProperty("BuffDurationTime", level, false);
    }
}
