/*
 * Sets the fire flag to 1 and the attached property fireAttack to 0.5 per level, so level 3 gives
 * 1.5.
 */
using UnityEngine;
//火附魔
//火粹-火附魔等级1：火伤+50% 火球
public class Skill_U001041 : Skill
{
    public override string valueTips { get { return U(hurtElement.E + "伤害提高" + T(P(K("fireAttack").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        fire = 1;
        SetAttachSkillProperty("fireAttack", level * 0.5f);
    }
}
