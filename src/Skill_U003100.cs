/*
 * Sets the attached property attack1 to 0.6 per level, so level 2 gives 1.2.
 */
using UnityEngine;
//炸弹
//爆粹-爆附魔等级6: 炸弹伤害+60%
public class Skill_U003100 : Skill
{
    public override string valueTips { get { return U("伤害提高" + T(P(K("attack1").value)) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("attack1", level * 0.6f);
    }
}
