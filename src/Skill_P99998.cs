using System.Numerics;

public class Skill_P99998 : Skill
{
    public static string Name => "减少被BOSS攻击伤害";

    protected override void PropertyHandle()
    {
        // At -0.5, the factor applied is 0.5, which halves the damage.
        K("AttackRate").baseValue = -0.5f;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        if (data == null) return;
        if (data.attackRole == null) return;
        var monster = data.attackRole as Monster;

        if (monster == null) return;
        // Only boss attackers, grade 4 and up, are affected. Attackers that are not monsters are
        // skipped above.
        if (monster.grade >= 4)
        {
            data.attack = data.attack.M(1 + K("AttackRate").value);
        }
    }

}
