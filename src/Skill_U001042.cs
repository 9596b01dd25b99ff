/*
 * Sets the attached property criticalDamage to 1 per level, so level 3 gives 3.
 */
using UnityEngine;
//火附魔
//火粹-火附魔等级2：暴击伤害+100%，
//增加所有火元素伤害的爆伤
public class Skill_U001042 : Skill
{
    public override string valueTips { get { return U("暴击伤害提高" + T(P(K("criticalDamage").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("criticalDamage", 1 * level);
    }
}
