/*
 * Sets the role property inheritPetAmount equal to the level, so level 4 adds 4.
 */
using UnityEngine;
//超级大鸡窝
public class Skill_L40023 : Skill
{
    public static new string Name { get { return "超级大鸡窝"; } }
    public override string valueTips { get { return "宠物继承数量增加" + T(K("inheritPetAmount").value); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("inheritPetAmount", level); 
    }
}
