/// <summary>
/// Before each attack the skill calls Use, and UseHandle starts SE.circle around the role's main
/// body. PropertyHandle sets up the circle with radius, duration, hit interval and attack values.
/// It also attaches an onHitBody callback that fires SE.thunderBlast on a hit body when the K("Pr")
/// check passes.
/// </summary>
public class Skill_P405_1 : Skill
{
    public static string Name
    {
        get
        {
            return "电球";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"攻击时有{K(K_AttackBeforePR).value.P().T()}的概率将自己变成一个电球，{SE.circle.tip}，" +
                $"{K("Pr").value.P().T()}附加{Buff.E(BuffEffectType.Palsy)}";
        }
    }

    protected override void PropertyHandle()
    {
        thunder = 1;

        K(K_AttackBeforePR).baseValue = 0.5f;

        K(K_Cooldown).baseValue = 12;
        K("ContinueTime").baseValue = 2;
        K("HitInterval").baseValue = 0.2f;
        K("AttackAdd").baseValue = level * 0.1f;
        K("Radius").baseValue = 12;
        // Pr scales 0.05 per level, so level 4 gives 0.2.
        K("Pr").baseValue = level * 0.05f;

        SE.thunderBlast.Init(0, 2);

        // The circle receives its values as they are read here, in this order: radius, duration,
        // interval, attack add.
        SE.circle.Init(K("Radius").value, K("ContinueTime").value, K("HitInterval").value, K("AttackAdd").value);
        SE.circle.effectObject = Effect.ThunderCircle1;
        SE.circle.onHitBody = body =>
        {
            // K("Pr") is read inside the callback, so it is checked at hit time for each body.
            if (K("Pr").value.R())
            {
                SE.thunderBlast.Use(body);
            }
        };
    }

    protected override void OnAttackBefore()
    {
        Use();
    }

    protected override void UseHandle()
    {
        SE.circle.Use(role.mainBody);
    }
}
