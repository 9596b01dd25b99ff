/*
 * Marks the skill isOnly and sets the K_MonsterDeadPR attached property to 0.01 per level, so
 * level 5 gives 0.05.
 */
using UnityEngine;
//敌人pr
public class Skill_U002003 : Skill
{
    public override string valueTips { get { return U("概率提高" + T(P(K(K_MonsterDeadPR).value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty(K_MonsterDeadPR, level * 0.01f);
    }
}
