/*
 * Sets the attached property blastTime equal to the level, so level 2 gives 2.
 */
using UnityEngine;
//爆粹-爆附魔等级6: 燃烧时间+
public class Skill_U002007 : Skill
{
    public override string valueTips { get { return U("燃烧时间提高" + T(K("blastTime").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("blastTime", level * 1);
    }
}
