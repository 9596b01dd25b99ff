/*
 * Marks the skill isOnly and sets the attached property time1 to 0.5 per level, so level 2 gives
 * 1.
 */
using UnityEngine;
//物理附魔
//物粹-物理附魔等级3：击晕时间+0.5s
public class Skill_U001063 : Skill
{
    public override string valueTips { get { return U("击晕时间提高" + T(K("time1").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("time1", level * 0.5f);
    }
}
