/*
 * Sets the role property battlePetCount equal to the level, so level 2 adds 2.
 */
using UnityEngine;
//宠物上场个数
public class Skill_L40022 : Skill
{
    public static new string Name { get { return "宠物上场数量"; } }
    public override string valueTips { get { return "宠物上场数量提高" + S("battlePetCount"); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("battlePetCount", level); 
    }
}
