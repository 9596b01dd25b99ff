/*
 * Sets the attached skill property cureMP to 0.5 per level, so level 3 gives 1.5.
 */
using UnityEngine;
//魔晶
//魔粹-魔晶等级1：我身上的魔法回复+0.5/s
public class Skill_U001001 : Skill
{
    public override string valueTips { get { return U("每秒增加魔法回复" + SN(K("cureMP").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("cureMP", level * 0.5f);
    }
}
