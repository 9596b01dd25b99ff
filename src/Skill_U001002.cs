/*
 * Sets the attached skill property maxMP to 50 per level, so level 2 gives 100.
 */
using UnityEngine;
//魔晶
//魔粹-魔晶等级2：魔上限50
public class Skill_U001002 : Skill
{
    public override string valueTips { get { return U("魔法最大值增加" + SN(K("maxMP").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("maxMP", level * 50);
    }
}
