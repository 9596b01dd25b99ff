/*
 * Sets the attached property criticalChance to 0.04 per level, so level 2 gives 0.08.
 */
using UnityEngine;
//爆粹-爆附魔等级5: 暴击率+
public class Skill_U002004 : Skill
{
    public override string valueTips { get { return U("暴击率提高" + T(P(K("criticalChance").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("criticalChance", level * 0.04f);
    }
}
