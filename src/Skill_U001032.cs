/*
 * Marks the skill isOnly and sets the attached property ballLife to 0.5 per level, so level 2
 * gives 1.
 */
using UnityEngine;
//冰附魔
//冰粹-冰附魔等级2：球的生命值增加50%   (冰刺)
public class Skill_U001032 : Skill
{
    public override string valueTips { get { return U("球的生命值提高" + T(K("ballLife").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true; 
        SetAttachSkillProperty("ballLife", level * 0.5f);
    }
}
