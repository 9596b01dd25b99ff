/*
 * Marks the skill isOnly, sets maxLevel to 20, and sets the K_Cooldown attached property to -0.2
 * per level, so level 20 gives -4.
 */
using UnityEngine;
//炸弹
//爆粹-爆附魔等级6: 炸弹冷却-0.2s
public class Skill_U003101 : Skill
{
    public override string valueTips { get { return U("冷却时间减少" + T(K(K_Cooldown).value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        maxLevel = 20;
        SetAttachSkillProperty(K_Cooldown, -level * 0.2f);
    }
}
