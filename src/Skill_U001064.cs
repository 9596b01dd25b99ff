/*
 * Sets the attached property defense to a negative -20 per level, so level 2 gives -40.
 */
using UnityEngine;
//物理附魔
//物粹-物理附魔等级4：击中怪物防御力减少20
public class Skill_U001064 : Skill
{
    public override string valueTips { get { return U("使目标护甲" + T(K("defense").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("defense", -20 * level);
    }
}
