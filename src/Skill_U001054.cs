/*
 * Marks the skill isOnly and sets the attached property pr to 0.02 per level, so level 5 gives
 * 0.1.
 */
using UnityEngine;
//雷附魔
//雷粹-雷附魔等级4：麻痹概率+2%
public class Skill_U001054 : Skill
{
    public override string valueTips { get { return U("麻痹概率提高" + T(P(K("pr").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("pr", 0.02f * level);
    }
}
