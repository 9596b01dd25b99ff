using UnityEngine;
using UnityEngine.UI;

public class Skill_U514002 : Skill
{
    public override string valueTips
    {
        get
        {
            return ("传播数量提高" + K("SpreadCount").value.T() + "  " + levelTips).U();
        }
    }

    protected override void PropertyHandle()
    {
        isOnly = true;
        // Grows quadratically, not linearly: level 3 gives 9, level 4 gives 16.
        SetAttachSkillProperty("SpreadCount", level * level, false);
    }
}
