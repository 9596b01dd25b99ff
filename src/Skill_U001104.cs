/*
 * Sets the thunder flag to 1 and the attached property thunderAttack to 0.5 per level, so level 2
 * gives 1.
 */
using UnityEngine;
//雷附魔
//雷幻粹-雷幻附魔等级1：雷伤+50%，
public class Skill_U001104 : Skill
{
    public override string valueTips { get { return U(hurtElement.E + "伤害提高" + T(P(K("thunderAttack").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        thunder = 1;
        SetAttachSkillProperty("thunderAttack", level * 0.5f);
    }
}
