using UnityEngine;

/// <summary>
/// 灼烧指环
/// </summary>
public class Skill_S4000005 : Skill
{
    public static string Name => "灼烧指环";

    public override string valueTips => $"燃烧麻痹状态的敌人时伤害提高{this.K("attack").value.P().T()}";

    /// <summary>
    /// Multiplier is 2 * level, so level 1 doubles burn damage.
    /// </summary>
    protected override void PropertyHandle()
    {
        this.K("attack").baseValue = 2 * level;
    }

    /// <summary>
    /// Only damage sourced from a burning buff on a paralysed enemy is multiplied.
    /// </summary>
    protected override void OnHurtEnemy(HurtData data)
    {
        if (data.source is Buff && ((Buff)data.source).HasEffect(typeof(BurningBuffEffect)) && Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Palsy))
        {
            data.attack = data.attack.M(this.K("attack").value);
        }
    }
}
