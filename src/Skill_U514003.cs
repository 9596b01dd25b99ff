/*
 * Sets the SpreadNumber attach property from the skill level and shows its value in the tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skill_U514003 : Skill
{
    public override string valueTips
    {
        get
        {
            return ("传播次数提高" + K("SpreadNumber").value.T() + "  " + levelTips).U();
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // Equal to level, so level 3 gives SpreadNumber 3.
        SetAttachSkillProperty("SpreadNumber", level, false);
    }
}
