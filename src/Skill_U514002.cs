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
        // Linear in level, so each level adds one to SpreadCount.
        SetAttachSkillProperty("SpreadCount", level, false);
    }
}
