/*
 * Marks the skill isOnly and sets the attached property blastPr to 0.04 per level, so level 2
 * gives 0.08.
 */
using UnityEngine;
//爆粹-爆附魔等级4: 导弹麻痹率+4%
public class Skill_U003004 : Skill
{
    public override string valueTips { get { return U("麻痹率提高" + T(P(K("blastPr").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("blastPr", level * 0.04f);
    }
}
