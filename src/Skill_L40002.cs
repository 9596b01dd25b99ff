/*
 * Sets the role property maxHPPet to 0.4 per level, so level 2 gives 0.8.
 */
using UnityEngine;
//宠物最大生命值
public class Skill_L40002 : Skill
{
    public static new string Name { get { return "宠物生命值"; } }
    public override string valueTips { get { return "宠物生命值提高" + T(P(K("maxHPPet").value)); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("maxHPPet", level * 0.4f); 
    }
}
