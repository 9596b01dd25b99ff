/*
 * When the burning-removed hook runs, adds a shield of max × hpMax to the skill's main body for 5
 * seconds under its id; max is 0.03 + 0.02 per level, so 0.07 at level 2.
 */
using UnityEngine;

/// <summary>
/// 熔岩护盾
/// </summary>
public class Skill_S4010003 : Skill
{
    public static string Name => "熔岩护盾";

    public override string valueTips => $"吞噬燃烧效果时获得最大生命值{this.K("max").value.P().T()}护盾";

    protected override void PropertyHandle()
    {
        this.K("time").baseValue = 5;
        this.K("max").baseValue = 0.03f + 0.02f * level;
    }
    protected override void OnRemoveBuffBurning(BuffController bc)
    {
        role.mainBody.AddShield(id, role.mainBody.hpMax.M(this.K("max").value), K("time").value, false);
    }


}
