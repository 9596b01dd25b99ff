/*
 * Sets the physical flag to 1 and the attached property physicalResistance to -level×100, so level
 * 2 gives -200.
 */
using UnityEngine;
//物理附魔
//物幻粹-物幻附魔等级1：抗性降低1级
public class Skill_U001201 : Skill
{
    public override string valueTips { get { return U(hurtElement.E + "抗性降低" + T(K("physicalResistance").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        physical = 1;
        SetAttachSkillProperty("physicalResistance", -level * 100);
    }
}
