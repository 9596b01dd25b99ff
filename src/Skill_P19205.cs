/*
 * Implements an ice ball skill. PropertyHandle seeds the tuning values that the other methods
 * read. OnAttackHit puts a frost slow on whatever the ball hits and, when the hit came from a
 * Ball, spawns a burst of small balls at that ball's position. OnBallDead spawns a second burst
 * where a dying ball stood. Both bursts go through GetSmallBall, which shrinks each ball and
 * derives its attack from the role's attack, and then each ball gets a random impulse.
 */
using BigInt = System.Numerics.BigInteger;
using Random = UnityEngine.Random;
using UnityEngine;

public class Skill_P19205 : Skill
{
    public static string Name
    {
        get
        {
            return "冰球";
        }
    }

    public override string simpleTips
    {
        get
        {
            return "触碰到破碎出多个碎片，当球破碎时有一定几率分裂出多个球";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"攻击造成{SN(K("DurationTimeBuff").value)}秒{Buff.E(BuffEffectType.Frost)}，" +
                $"每次碰撞{SN(K(K_AttackHitPR).value.P())}分裂出，{SN(K("SpliteTriggerCount").value)}个小球，" +
                $"结束时{SN(K(K_BallDeadPR).value.P())}分裂出，{SN(K("SpliteDeadCount").value)}个小球，" +
                $"造成{SN(K("SmallBallAttackAdd").value.P())}的{hurtElement.E}伤害";
        }
    }

    protected override void PropertyHandle()
    {
        ice = 1;
        effectURL = "Stage/Missile/Ball/Skill3003BallPreb";

        K("SpliteTriggerCount").baseValue = 5;
        K("SpliteDeadCount").baseValue = 5;

        K("SmallBallLife").baseValue = 1;
        // At level 10 the multiplier is 1 + 10 × 0.02 = 1.2, so each small ball gets 120% of the
        // role's attack before GetSmallBall adds one.
        K("SmallBallAttackAdd").baseValue = 1 + level * 0.02f;

        K("DurationTimeBuff").baseValue = 5;
        K("MoveSpeedBuff").baseValue = -0.5f;
        K("MoveSpeedBuff").baseValueMin = -0.7f;

        K(K_AttackBeforePR).baseValue = 1;
        K(K_AttackHitPR).baseValue = 0.2f;
        K(K_BallDeadPR).baseValue = 0.2f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        var buff = new Buff(this, K("DurationTimeBuff").value);
        // MoveSpeedBuff is stored negative, with a base of -0.5, so negating it hands SetFrost a
        // positive 0.5.
        buff.SetFrost(-K("MoveSpeedBuff").value);
        data.sufferBody.buffController.AddBuff(buff);

        // Only hits whose source is a Ball spawn fragments, and the cast to Ball is repeated for
        // the role and the position.
        if (data.source is Ball)
        {
            // The int counter is compared against a float, so a value of 5 spawns 5 balls while
            // 5.5 would spawn 6 (i runs from 0 to 5).
            for (int i = 0; i < K("SpliteTriggerCount").value; i++)
            {
                var _ball = GetSmallBall(
                    BallType.SKILL2001,
                    (data.source as Ball).role,
                    (data.source as Ball).rectTransform.anchoredPosition3D
                );
                // With int arguments Random.Range excludes its upper bound, so each impulse axis
                // is drawn from -50 to 49.
                _ball.AddForce(new Vector2(Random.Range(-50, 50), Random.Range(-50, 50)), UnityEngine.ForceMode2D.Impulse);
            }
        }
    }

    protected override void OnBallDead(BaseBall ball)
    {
        for (int i = 0; i < K("SpliteDeadCount").value; i++)
        {
            var _ball = GetSmallBall(
                BallType.SKILL2001,
                ball.role,
                ball.rectTransform.anchoredPosition3D
            );
            _ball.AddForce(new Vector2(Random.Range(-50, 50), Random.Range(-50, 50)), UnityEngine.ForceMode2D.Impulse);
        }
    }

    Ball GetSmallBall(string type, Role role, Vector3 v)
    {
        var ball = ProjectileFactory.CreateBall(type, role, v);
        // This sets an absolute scale of 0.3 on every axis rather than a factor of the prefab's
        // scale.
        ball.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        // The role's big attack is scaled, so attack values beyond int range carry through.
        ball.attack = BigIntegerUtils.Multiply(role.property.attack.bigValue, K("SmallBallAttackAdd").value);
        // Adding one means a scaled result of 0 still yields an attack of 1.
        ball.attack = ball.attack + BigInt.One;
        ball.criticalChance = ball.criticalChance + K("SmallBallCriticalChanceAdd").value;
        ball.criticalDamage = ball.criticalDamage + K("SmallBallCriticalDamageAdd").value;
        // The cast truncates the float, so the base value of 1 gives exactly one life.
        ball.life = (int)K("SmallBallLife").value;
        return ball;
    }
}
