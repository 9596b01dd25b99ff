/*
 * Continuous skill that, while running, repeatedly sprays small balls from the role's shoot point.
 * UseHandle turns the m_Start flag on and ContinueTimeOverHandle turns it off. Between those
 * calls, Loop fires a volley of ShootCount balls every ShootInterval seconds. Each ball's body
 * collision is forwarded to SmallBallHit, which subclasses override.
 */
using UnityEngine;

public class ShootBallSkill : ContinueSkill
{
    protected string smallBallType = BallType.SKILL2001;
    //true 开始发射， false 停止
    protected bool m_Start;

    float m_timer; //发射计时器

    protected override void UseHandle()
    {
        base.UseHandle();
        m_Start = true;
    }

    //发射完成小球
    Ball GetSmallBall(string type, Role role, Vector3 v)
    {
        Ball item = ProjectileFactory.CreateBall(type, role, v);
        item.gameObject.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
        // Attack is the role's attack scaled by AttackRate. For example, 1000 at a rate of 0.5
        // gives 500, which becomes 501 with the added one below.
        item.attack = BigIntegerUtils.Multiply(role.property.attack.bigValue, K("AttackRate").value);

        //目前计算显示方式 伤害加成只加1
        item.attack = item.attack + 1;
        item.criticalChance = item.criticalChance + K("CriticalChanceAdd").value;
        item.criticalDamage = item.criticalDamage + K("CriticalDamageAdd").value;
        // BallLife is truncated to an int, so 2.9 gives 2.
        item.life = (int)K("BallLife").value;
        item.onCollisionBody.AddListener((BaseBall b, Body body) =>
        {
            SmallBallHit(body);
        });
        return item;
    }

    protected virtual void SmallBallHit(Body body)
    {

    }

    protected override void ContinueTimeOverHandle()
    {
        base.ContinueTimeOverHandle();
        m_Start = false;
    }

    protected override void Loop()
    {
        base.Loop();
        if (m_Start)
        {
            m_timer = m_timer + Time.deltaTime;
            // With ShootInterval 0.5 and ShootCount 3, three balls leave every half second. The
            // count is re-read on each loop pass.
            if (m_timer >= K("ShootInterval").value)
            {
                for (int i = 0; i < K("ShootCount").value; i++)
                {
                    var ball = GetSmallBall(smallBallType, role, MissionManager.GetShootPoint(role));
                    // The integer Random.Range excludes its upper bound, so each impulse component
                    // is a whole number from -50 to 49.
                    ball.AddForce(new Vector2(Random.Range(-50, 50), Random.Range(-50, 50)), ForceMode2D.Impulse);
                }
                m_timer = 0;
            }
        }
    }
}
