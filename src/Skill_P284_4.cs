/// <summary>
/// On entering a dying state the role calls Use. UseHandle sets HP to 1, suspends the role with a
/// buff lasting K("Time") seconds and makes it invincible. When that buff ends, the listener clears
/// the role's buffs, drops invincibility, refills HP to the maximum and triggers SE.boom at the
/// role's effect point.
/// </summary>
public class Skill_P284_4 : Skill
{
    public static string Name
    {
        get
        {
            return "浴火重生";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"每场战斗仅一次。当进入濒死状态时，{SE.boom.tip}并回复100%的生命值";
        }
    }

    protected override void PropertyHandle()
    {
        fire = 1;

        K(K_Cooldown).baseValue = 6000;
        K("Time").baseValue = 3;

        SE.boom.Init(
            radius: 20,
            damageRate: level * 2,
            speedTime: 0,
            stunTime: 0
        );
        SE.boom.effectObject = Effect.FireBoom4;
    }

    protected override void OnDyingSelf(HurtData data)
    {
        Use();
    }

    protected override void UseHandle()
    {
        role.mainBody.SetHP(1);
        var buff = new Buff(this, K("Time").value);
        buff.SetSuspended();
        role.buffController.AddBuff(buff);
        role.mainBody.invincibility = true;
        // The listener runs only when the suspension buff ends, which is 3 seconds later with the
        // base Time.
        buff.onEnd.AddListener(() =>
        {
            // Clear removes every buff on the role, not only the suspension.
            role.buffController.Clear();
            role.mainBody.invincibility = false;
            role.mainBody.SetHP(role.mainBody.hpMax);
            SE.boom.Use(role.mainBody.effectPoint);
        });
    }
}
