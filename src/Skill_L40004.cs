/*
 * Sets the role property blockRatePet to 0.1 per level, so level 3 gives 0.3.
 */
using UnityEngine;
//格挡伤害
public class Skill_L40004 : Skill
{
    public static new string Name { get { return "宠物格挡"; } }
    public override string valueTips { get { return "宠物格挡提高" + T(P(K("blockRatePet").value)); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("blockRatePet", level * 0.1f);
    }
}
