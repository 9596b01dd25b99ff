/*
 * Sets the ice flag to 1 and the attached property iceAttack to 0.5 per level, so level 2 gives 1.
 */
using UnityEngine;
//冰附魔
//冰粹-冰附魔等级1：冰伤+50%    (冰山)
public class Skill_U001031 : Skill
{
    public override string valueTips { get { return U(hurtElement.E + "伤害提高" + T(P(K("iceAttack").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        ice = 1;
        SetAttachSkillProperty("iceAttack", level * 0.5f);
    }
}
