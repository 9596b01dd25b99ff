/*
 * Sets the role property synthesisPetCount equal to the level, so level 2 writes 2 there.
 */
using UnityEngine;
//合成宠物需要的数量
public class Skill_L40011 : Skill
{
    public static new string Name { get { return "宠物合成需要数量"; } }
    public override string valueTips { get { return "宠物合成需要数量" + T(K("synthesisPetCount").value); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("synthesisPetCount", level);
    }
}
