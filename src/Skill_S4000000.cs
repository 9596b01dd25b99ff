/*
 * Adds crit chance and crit damage to the hurt data in the crit-before hook, but only against
 * targets carrying the Frost effect.
 */
using UnityEngine;

/// <summary>
/// 冰霜石
/// </summary>
public class Skill_S4000000 : Skill
{
    public static string Name => "冰霜石";

    public override string valueTips => $"对带有冰霜的敌人暴击率提高{this.K("criticalChance").value.P().T()}，暴击伤害提高{this.K("criticalDamage").value.P().T()}";

    protected override void PropertyHandle()
    {
        // Chance grows by 0.25 per level and reaches 1.0 at level 4, the value also set as
        // baseValueMax; crit damage is 2 per level.
        this.K("criticalChance").baseValue = this.level * 0.25f;
        this.K("criticalChance").baseValueMax = 1f;
        this.K("criticalDamage").baseValue = this.level * 2f;
    }

    protected override void OnCritBeforeEnemy(HurtData data)
    {
        if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Frost))
        {
            data.criticalChance += this.K("criticalChance").value;
            data.criticalDamage += this.K("criticalDamage").value;
        }
    }
}
