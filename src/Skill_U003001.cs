/*
 * Sets the attached property attack1 to 0.3 per level, so level 2 gives 0.6.
 */
using UnityEngine;
//爆粹-爆附魔等级1: 导弹爆炸伤害+30%
public class Skill_U003001 : Skill
{
    public override string valueTips { get { return U("伤害提高" + T(P(K("attack1").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("attack1", level * 0.3f);
    }
}
