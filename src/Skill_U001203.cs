/*
 * Sets the ice flag to 1 and the attached property iceResistance to -level×100, so level 3 gives
 * -300.
 */
using UnityEngine;
//冰附魔
//冰幻粹-冰幻附魔等级1：抗性降低1级
public class Skill_U001203 : Skill
{
    public override string valueTips { get { return U(hurtElement.E + "抗性降低" + T(K("iceResistance").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        ice = 1;
        SetAttachSkillProperty("iceResistance", -level * 100);
    }
}
