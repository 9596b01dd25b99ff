/*
 * Marks the skill isOnly and sets the attached property boomRadius to 0.5 per level, so level 2
 * gives 1.
 */
using UnityEngine;
//爆粹-爆附魔等级2: 爆炸范围+50%
public class Skill_U002002 : Skill
{
    public override string valueTips { get { return U("范围提高" + T(K("boomRadius").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("boomRadius", level * 0.5f);
    }
}
