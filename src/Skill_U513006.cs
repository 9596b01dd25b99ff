/*
 * Sets the stun attach property from the skill level and shows its value in the tip.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skill_U513006 : Skill
{
    public override string valueTips
    {
        get
        {
            return ("击晕时长提高" + K("stun").value.T() + "  " + levelTips).U();
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // 0.5 per level: level 4 gives 2.
        SetAttachSkillProperty("stun", level * 0.5f, false);
    }
}
