/*
 * Sets the thunder flag to 1 and the attached property defense to -20 per level, so level 3 gives
 * -60.
 */
using UnityEngine;
//幻粹-幻附魔等级5：目标防御降低20
public class Skill_U001205 : Skill
{
    public override string valueTips { get { return U("防御降低" + T(K("defense").value) + "  " + levelTips); } }
    protected override void PropertyHandle()
    {
        thunder = 1;
        SetAttachSkillProperty("defense", -level * 20);
    }
}
