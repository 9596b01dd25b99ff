/*
 * Sets the attached property criticalDamage equal to the level, so level 3 gives 3.
 */
using UnityEngine;
//爆粹-爆附魔等级6: 暴击伤害+
public class Skill_U002005 : Skill
{
    public override string valueTips { get { return U("暴击伤害提高" + T(P(K("criticalDamage").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("criticalDamage", level * 1);
    }
}
