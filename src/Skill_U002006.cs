/*
 * Sets the attached property blastEffect to 0.5 per level, so level 3 gives 1.5.
 */
using UnityEngine;
//爆粹-爆附魔等级6: 燃烧伤害+
public class Skill_U002006 : Skill
{
    public override string valueTips { get { return U("燃烧伤害提高" + T(P(K("blastEffect").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("blastEffect", level * 0.5f);
    }
}
