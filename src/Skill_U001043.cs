/*
 * Sets the attached property time equal to the level, so level 2 gives 2.
 */
using UnityEngine;
//火附魔
//火粹-火焰附魔等级3：燃烧时间+1s 
public class Skill_U001043 : Skill
{
    public override string valueTips { get { return U("燃烧时间提高" + T(K("time").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("time", level);
    }
}
