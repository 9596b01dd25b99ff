/*
 * Marks the skill isOnly and sets the attached property radius1 to 0.5 per level, so level 2 gives
 * 1.
 */
using UnityEngine;
//导弹
//爆粹-爆附魔等级2: 导弹范围+50%
public class Skill_U103101 : Skill
{
    public override string valueTips { get { return U("范围提高" + T(K("radius1").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("radius1", level * 0.5f);
    }
}
