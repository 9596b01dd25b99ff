/*
 * Marks the skill isOnly and sets the attached property attackSpeed to 0.05 per level, so level 4
 * gives 0.2.
 */
using UnityEngine;
//雷附魔
//雷粹-雷附魔等级2：攻击速度增加5%
public class Skill_U001052 : Skill
{
    public override string valueTips { get { return U("攻击速度提高" + T(P(K("attackSpeed").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("attackSpeed", 0.05f * level);
    }
}
