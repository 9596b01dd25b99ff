/*
 * Sets the attached skill property defense to 15 per level, so level 3 gives 45.
 */
using UnityEngine;
//脆生
//生粹-脆生等级2：防御增加15
public class Skill_U001012 : Skill
{
    public override string valueTips { get { return U("防御力增加" + T(K("defense").value) + "  " + levelTips);  } }
    protected override void PropertyHandle()
    {
        SetAttachSkillProperty("defense", level * 15);
    }
}
