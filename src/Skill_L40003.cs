/*
 * Sets the role property criticalDamagePet to level times 3, so level 2 gives 6.
 */
using UnityEngine;
//暴击伤害
public class Skill_L40003 : Skill
{
    public static new string Name { get { return "宠物暴击伤害"; } }
    public override string valueTips { get { return "宠物暴击伤害提高" + T(P(K("criticalDamagePet").value)); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("criticalDamagePet", level * 3); 
    }
}
