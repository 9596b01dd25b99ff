/*
 * Sets the Defense attach property from the skill level and shows its value in the tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skill_U517000 : Skill
{
    public override string valueTips
    {
        get
        {
            return ("防御提高" + K("Defense").value.T() + "  " + levelTips).U();
        }
    }

    protected override void PropertyHandle()
    {
        // isOnly stays unset here; level 3 gives 300.
        SetAttachSkillProperty("Defense", level * 100f, false);
    }
}
