/*
 * Sets the role property inheritPetAmount equal to the level, so level 3 adds 3.
 */
using UnityEngine;
//宠物继承数量
public class Skill_L40007 : Skill
{
    public static new string Name { get { return "宠物继承数量"; } }
    public override string valueTips { get { return "宠物继承数量提高" + T(K("inheritPetAmount").value); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("inheritPetAmount", level); 
    }
}
