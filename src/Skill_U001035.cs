/*
 * Marks the skill isOnly and sets the attached property time1 to 0.3 per level, so level 2 gives
 * 0.6.
 */
using UnityEngine;
//冰附魔
//冰粹-冰附魔等级5：冰冻时间+0.3s   (冰川)
public class Skill_U001035 : Skill
{
    public override string valueTips { get { return U("冰冻时间提高" + T(K("time1").value) + "秒  " + levelTips); } }
    protected override void PropertyHandle()
    {
        isOnly = true;
        SetAttachSkillProperty("time1", level * 0.3f);
    }
}
