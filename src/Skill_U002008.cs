/*
 * Sets the attached property defense to a negative -40 per level, so level 2 gives -80.
 */
using UnityEngine;
//爆粹-爆附魔等级6: 敌人防御-
public class Skill_U002008 : Skill
{
    public override string valueTips { get { return U("防御减少" + T(K("defense").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("defense", -40 * level);
    }
}
