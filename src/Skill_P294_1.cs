/// <summary>
/// An auto-used roar. UseHandle triggers SE.boom at the role's effect point, and its onHitBodys
/// callback gives every hit body a timed debuff that changes attack, defense and sufferAttack. The
/// debuff also adds a palsy when the K("pr") check passes.
/// </summary>
public class Skill_P294_1 : Skill
{
    public static string Name
    {
        get
        {
            return "大嘴恐吓";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"发出恐怖叫声，使周围敌人{K("attack").value.P().T()}攻击力，附加{K("sufferAttack").value.P().T()}易伤";
        }
    }

    protected override void PropertyHandle()
    {
        autoUse = true;
        K(K_Cooldown).baseValue = 12;
        K("time").baseValue = 6;
        K("sufferAttack").baseValue = level * 0.01f + 0.1f;
        // At level 2 the attack change is -0.15 - 0.1 = -0.25, and the floor of -0.65 below is
        // reached at level 10.
        K("attack").baseValue = -0.15f - level * 0.05f;
        K("attack").baseValueMin = -0.65f;
        K("armor").baseValue = 0;
        K("pr").baseValue = 0;

        SE.boom.Init(10, 0, 0, 0);
        SE.boom.effectObject = Effect.Roar;
        SE.boom.onHitBodys = list =>
        {
            foreach (var body in list)
            {
                // A new Buff is built for each body, so targets don't share buff state.
                var buff = new Buff(this, K("time").value);
                buff.id = id;
                buff.SetAttack(K("attack").value);
                buff.SetDefense(K("armor").value);
                buff.SetProperty("sufferAttack", K("sufferAttack").value, false);
                // K("pr") is checked separately for each body, so within one roar some targets may
                // get the palsy and others not.
                if (K("pr").value.R())
                {
                    buff.SetPalsy();
                }
                buff.effectObject = Effect.Roar;
                // The debuff goes to the controller of the body's role rather than to the body.
                body.role.buffController.AddBuff(buff);
            }
        };
    }

    protected override void UseHandle()
    {
        SE.boom.Use(role.mainBody.effectPoint);
    }
}
