using BigInt = System.Numerics.BigInteger;
using UnityEngine;

/// <summary>
/// An ice ball that triggers SE.boom. On an attack hit that carries a ball, it explodes at the
/// ball's local position, and when a ball ends it explodes there too. PropertyHandle sets the
/// radius from a per-level list and initialises the boom with that radius and a level-scaled damage
/// rate.
/// </summary>
public class Skill_P395_1 : Skill
{
    public static string Name
    {
        get
        {
            return "大冰球";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"撞到敌人时有{K(K_AttackHitPR).value.P().T()}的概率爆炸{SE.boom.tip}，球结束时必定爆炸";
        }
    }

    protected override void PropertyHandle()
    {
        ice = 1;
        effectURL = "Stage/Missile/Ball/Skill3003BallPreb";

        K(K_AttackBeforePR).baseValue = 1;
        K(K_AttackHitPR).baseValue = 0.2f;
        K(K_BallDeadPR).baseValue = 1;

        K("radius").baseValueLevelList.Adds(4f, 5, 6, 7);

        // At level 2 the second argument is 0.3 + 0.5 = 0.8.
        SE.boom.Init(K("radius").value, 0.15f * level + 0.5f, 0, 0);
        SE.boom.effectObject = Effect.IceBoom3;
    }

    protected override void OnAttackHit(HurtData data)
    {
        // Hits without a ball are skipped, since the explosion position comes from data.ball.
        if (data.ball != null) 
        {
            SE.boom.Use(data.ball.transform.localPosition);
        }
    }

    protected override void OnBallDead(BaseBall ball)
    {
        SE.boom.Use(ball.transform.localPosition);
    }
}
