/*
 * Sets the attached property boomAttack equal to the level, so level 2 gives 2.
 */
using UnityEngine;
//爆粹-爆附魔等级1: 爆炸伤害+100%
public class Skill_U002001 : Skill
{
    public override string valueTips { get { return U("伤害提高" + T(P(K("boomAttack").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("boomAttack", level * 1);
    }
}
