/*
 * Sets the attached property burning to 0.4 per level, so level 2 gives 0.8.
 */
using UnityEngine;
//火附魔
//火粹-火焰附魔等级4：燃烧伤害增加40%
public class Skill_U001044 : Skill
{
    public override string valueTips { get { return U("燃烧伤害提高" + T(P(K("burning").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("burning", 0.4f * level);
    }
}
