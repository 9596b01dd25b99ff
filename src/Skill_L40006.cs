/*
 * Sets the role property defensePet to 500 per level, so level 2 gives 1000.
 */
using UnityEngine;
//防御
public class Skill_L40006 : Skill
{
    public static new string Name { get { return "宠物防御"; } }
    public override string valueTips { get { return "宠物防御提高" + T(K("defensePet").value); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("defensePet", level * 500); 
    }
}
