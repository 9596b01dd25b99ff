/*
 * Marks the skill isOnly and sets the attached property pr to 0.02 per level, so level 3 gives
 * 0.06.
 */
using UnityEngine;
//物理附魔
//物粹-物理附魔等级2：击晕概率+2%
public class Skill_U001062 : Skill
{
    public override string valueTips { get { return U("击晕概率提高" + T(P(K("pr").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("pr", 0.02f * level);
    }
}
