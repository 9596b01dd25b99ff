/// <summary>
/// An auto-used fire skill. PropertyHandle sets the cooldown and spray values, initialises
/// SE.sprayFire with them, and attaches an onHitBody callback that fires SE.fireBlast at a hit body
/// when the K("Pr") check passes. UseHandle starts the spray from the role's main body.
/// </summary>
public class Skill_P284_1 : Skill
{
    public static string Name
    {
        get
        {
            return "火焰吐息";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"{SE.sprayFire.tip}，{cooldownTip}";
        }
    }

    public override int fire
    {
        get
        {
            return 1;
        }
    }

    protected override void PropertyHandle()
    {
        fire = 1;

        autoUse = true;

        K(K_Cooldown).baseValue = 6;
        K("ContinueTime").baseValue = 3;
        K("HitInterval").baseValue = 0.2f;
        K("AttackAdd").baseValue = level * 0.1f;

        K("Pr").baseValue = 0;

        SE.fireBlast.Init(0, 3, level * 0.2f, 0.5f);

        // SE.sprayFire takes the values as they are read at this point, so it must be initialised
        // after the three keys above are set.
        SE.sprayFire.Init(K("AttackAdd").value, K("ContinueTime").value, K("HitInterval").value);
        SE.sprayFire.effectObject = Effect.SprayFire;
        SE.sprayFire.onHitBody = body =>
        {
            // K("Pr") is read inside the callback, so its value is checked at hit time rather than
            // at setup.
            if (K("Pr").value.R())
            {
                SE.fireBlast.Use(body);
            }
        };
    }

    protected override void UseHandle()
    {
        SE.sprayFire.Use(role.mainBody);
    }
}
