/*
 * Sets the thunder flag to 1 and the attached property thunderResistance to -level×100, so level 2
 * gives -200.
 */
using UnityEngine;
//雷附魔
//雷幻粹-雷幻附魔等级1：抗性降低1级
public class Skill_U001204 : Skill
{
    public override string valueTips { get { return U(hurtElement.E + "抗性降低" + T(K("thunderResistance").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        thunder = 1;
        SetAttachSkillProperty("thunderResistance", -level * 100);
    }
}
