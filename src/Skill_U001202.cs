/*
 * Sets the fire flag to 1 and the attached property fireResistance to -level×100, so level 1 gives
 * -100.
 */
using UnityEngine;
//火附魔
//火幻粹-火幻附魔等级1：抗性降低1级
public class Skill_U001202 : Skill
{
    public override string valueTips { get { return U(hurtElement.E + "抗性降低" + T(K("fireResistance").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        fire = 1;
        SetAttachSkillProperty("fireResistance", -level * 100);
    }
}
