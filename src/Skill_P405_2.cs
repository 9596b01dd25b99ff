using System.Linq;
using BigInt = System.Numerics.BigInteger;

/// <summary>
/// When the hurt enemy carries any palsy effect, the hurt's attack is raised by K("attack") applied
/// to itself. SE.healingAttack is then re-initialised with the cure rate and used on the role's
/// main body.
/// </summary>
public class Skill_P405_2 : Skill
{
    public static string Name
    {
        get
        {
            return "电疗";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"对有麻痹的敌人造成额外{K("attack").value.P().T()}的伤害，" +
                $"并恢复等同于伤害{K("cure").value.P().T()}的生命值";
        }
    }

    protected override void PropertyHandle()
    {
        thunder = 1;
        K("attack").baseValue = 0.5f;
        K("cure").baseValue = 0.2f;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        // Count() != 0 tests whether the returned sequence holds at least one palsy effect.
        if (Buff.GetBuffEffect(data.sufferBody.role, BuffEffectType.Palsy).Count() != 0)
        {
            // The raise is added on top of the current data.attack, so it builds on any changes
            // other skills made earlier.
            data.attack += data.attack.M(K("attack").value);
            SE.healingAttack.Init(K("cure").value);
            SE.healingAttack.effectObject = Effect.Recovery4;
            SE.healingAttack.Use(role.mainBody);
        }
    }
}
