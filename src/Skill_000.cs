/*
 * Two subclasses replace PropertyHandle to write negative baseValues for four resistance keys and
 * defense, scaled by level; neither calls base.PropertyHandle, so each sets these keys from its
 * own formula alone.
 */
using UnityEngine;
using UnityEngine.Events;
/// <summary>
/// 角色技能属性
/// </summary>
public class Skill_C001203 : Skill_C001202
{
    public static new string Name { get { return Extension.L("Skill_C001203_Name"); } }
    protected override void PropertyHandle()
    {
        K("physicalResistance").baseValue = -level * 90;
        K("fireResistance").baseValue = -level * 90;
        K("iceResistance").baseValue = -level * 90;
        K("thunderResistance").baseValue = -level * 90;
        // Reads as -(level*5) - 10: level 2 gives -20, next to -180 for each resistance.
        K("defense").baseValue = -level * 5-10;
    }
}

public class Skill_C001204 : Skill_C001203
{
    public static new string Name { get { return Extension.L("Skill_C001204_Name"); } }
    protected override void PropertyHandle()
    {
        K("physicalResistance").baseValue = -level * 110;
        K("fireResistance").baseValue = -level * 110;
        K("iceResistance").baseValue = -level * 110;
        K("thunderResistance").baseValue = -level * 110;
        K("defense").baseValue = -level * 8-20;
    }
}
