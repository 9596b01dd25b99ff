/*
 * Sets the role property reducesCooldownPet to 0.1 per level, so level 2 gives 0.2.
 */
using UnityEngine;
//减少技能冷却时间
public class Skill_L40018 : Skill
{
    public static new string Name { get { return "减少技能冷却"; } }
    public override string valueTips { get { return "宠物技能冷却时间减少" + T(K("reducesCooldownPet").value); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("reducesCooldownPet", level * 0.1f); 
    }
}
