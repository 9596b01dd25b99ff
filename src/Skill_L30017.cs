/*
 * Sets the role property reducesCooldown to 0.05 per level, so level 4 gives 0.2.
 */
using UnityEngine;
//冷却加速
public class Skill_L30017 : Skill
{
    public static new string Name { get { return "法力效能"; } }
    public override string valueTips { get { return "冷却时间减少" + SP("reducesCooldown"); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("reducesCooldown", level * 0.05f); 
    }
}
