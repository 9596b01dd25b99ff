/*
 * Sets the role property attackPet to 0.2 per level, so level 3 gives 0.6.
 */
using UnityEngine;
//宠物伤害
public class Skill_L40001 : Skill
{
    public static new string Name { get { return "宠物伤害"; } }
    public override string valueTips { get { return "宠物伤害提高" + T(P(K("attackPet").value)); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("attackPet", level * 0.2f); 
    }
}
