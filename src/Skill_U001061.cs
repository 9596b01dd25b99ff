/*
 * Sets the physical flag to 1 and the attached property physicalAttack to 0.5 per level, so level
 * 3 gives 1.5.
 */
using UnityEngine;
//物理附魔
//物粹-物理附魔等级1：物理伤害+50%
public class Skill_U001061 : Skill
{
    public override string valueTips { get { return U(hurtElement.E + "伤害提高" + T(P(K("physicalAttack").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        physical = 1;
        SetAttachSkillProperty("physicalAttack", level * 0.5f); 
    }
}
