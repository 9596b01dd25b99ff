/*
 * Sets the role property petSkillExpAddRate to 0.1 per level, so level 5 gives 0.5.
 */
using UnityEngine;
//额外经验
public class Skill_L40009 : Skill
{
    public static new string Name { get { return "宠物技能提供经验增加"; } }
    public override string valueTips { get { return "宠物技能提供经验增加" + SP("petSkillExpAddRate"); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("petSkillExpAddRate", level * 0.1f); 
    }
}
