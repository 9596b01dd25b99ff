/*
 * Marks the skill isOnly and sets the attached property pr to 0.05 per level, so level 2 gives
 * 0.1.
 */
using UnityEngine;
//冰附魔
//冰粹-冰附魔等级4：冰冻概率+5%   (Freeze)
public class Skill_U001034 : Skill
{
    public override string valueTips { get { return U("冰冻概率提高" + T(P(K("pr").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("pr", level * 0.05f);
    }
}
