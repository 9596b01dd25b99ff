/*
 * Sets the role property petStuffDrogRate to 0.5 per level, so level 3 gives 1.5.
 */
using UnityEngine;
//宠物碎片获得数量
public class Skill_L40012 : Skill
{
    public static new string Name { get { return "宠物碎片获得数量"; } }
    public override string valueTips { get { return "宠物碎片获得数量提高" + SP("petStuffDrogRate"); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("petStuffDrogRate", level * 0.5f); 
    }
}
