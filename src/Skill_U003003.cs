/*
 * Marks the skill isOnly and sets the attached property continueTime1 equal to the level, so level
 * 3 gives 3.
 */
using UnityEngine;
//爆粹-爆附魔等级3: 导弹持续时间+1s
public class Skill_U003003 : Skill
{
    public override string valueTips { get { return U("持续时间提高" + T(K("continueTime1").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("continueTime1", level);
    }
}
