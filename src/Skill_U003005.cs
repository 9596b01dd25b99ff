/*
 * Sets the attached property blastTime to 0.5 per level, so level 3 gives 1.5.
 */
using UnityEngine;
//爆粹-爆附魔等级5: 导弹麻痹时间+0.5s
public class Skill_U003005 : Skill
{
    public override string valueTips { get { return U("麻痹时间提高" + T(K("blastTime").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("blastTime", level * 0.5f);
    }
}
