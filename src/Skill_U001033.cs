/*
 * Marks the skill isOnly and sets the attached property frost to 0.05 per level, so level 3 gives
 * 0.15.
 */
using UnityEngine;
//冰附魔
//冰粹-冰附魔等级3：减速效果+5%   (Frost)
public class Skill_U001033 : Skill
{
    public override string valueTips { get { return U("减速效果提高" + T(P(K("frost").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("frost", level * 0.05f);
    }
}
