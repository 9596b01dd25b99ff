/*
 * Sets the role property reviveTimePet to 0.1 per level, so level 3 gives 0.3.
 */
using UnityEngine;
//减少复活时间
public class Skill_L40017 : Skill
{
    public static new string Name { get { return "减少复活时间"; } }
    public override string valueTips { get { return "减少复活时间减少" + T(P(K("reviveTimePet").value)); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("reviveTimePet", level * 0.1f); 
    }
}
