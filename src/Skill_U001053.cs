/*
 * Marks the skill isOnly and sets the attached property time to 0.5 per level, so level 3 gives
 * 1.5.
 */
using UnityEngine;
//雷附魔
//雷粹-雷附魔等级3：麻痹时间池+0.5s
public class Skill_U001053 : Skill
{
    public override string valueTips { get { return U("麻痹时间提高" + T(K("time").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("time", level * 0.5f);
    }
}
