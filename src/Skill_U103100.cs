/*
 * Sets the attached property attack1 to 0.5 per level, so level 3 gives 1.5.
 */
using UnityEngine;
//导弹
//爆粹-爆附魔等级1: 导弹伤害+50%
public class Skill_U103100 : Skill
{
    public override string valueTips { get { return U("伤害提高" + T(P(K("attack1").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("attack1", level * 0.5f);
    }
}
