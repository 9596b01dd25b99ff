/*
 * Sets the attached skill property maxHP to 0.15 per level, so level 2 gives 0.3.
 */
using UnityEngine;
//脆生
//生粹-脆生等级1：血量上限+15%
public class Skill_U001011 : Skill
{
    public override string valueTips { get { return U("增加" + SN(P(K("maxHP").value)) + "的血量上限" + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("maxHP", level * 0.15f);
    }
}
