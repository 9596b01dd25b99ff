/*
 * Sets the role property inheritPetAmount equal to the level, so level 2 adds 2.
 */
using UnityEngine;
//大鸡窝
public class Skill_L40019 : Skill
{
    public static new string Name { get { return "大鸡窝"; } }
    public override string valueTips { get { return "宠物继承数量增加" + T(K("inheritPetAmount").value); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("inheritPetAmount", level); 
    }
}
