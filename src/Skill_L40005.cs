/*
 * Sets the role property dodgePet to 0.05 per level, so level 4 gives 0.2.
 */
using UnityEngine;
//闪避伤害
public class Skill_L40005 : Skill
{
    public static new string Name { get { return "宠物闪避"; } }
    public override string valueTips { get { return "宠物闪避提高" + T(P(K("dodgePet").value)); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("dodgePet", level * 0.05f); 
    }
}
