/*
 * Aims bullets at pets. Each frame, Update drops a target that is dying, dead or more than 3 world
 * units away, and searches for another on a timer. AttackHandle picks the bullet style, spawns the
 * bullet at the body in the ball box's space and fires it at the target or at a random point above
 * the scene. Every shot goes through ShootHand, which fills in the bullet's stats from the role
 * and forwards its hit events to this controller.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ShootBulletController : AttackController
{
    public BulletType bulletType;
    public ShootBulletController(Role role) : base(role)
    {
    }

    public override void Update()
    {
        base.Update();

        if (currentAttackRole)
        {
            if (currentAttackRole.isDying || currentAttackRole.isDead || Vector2.Distance(role.transform.position, currentAttackRole.transform.position) > 3)
            {
                currentAttackRole = null;
                FindEnemy();
            }
        }
        else
        {
            FindEnemy();
        }
    }

    void FindEnemy()
    {
        if (!findEnemy)
        {
            return;
        }
        // The search runs once per m_FindTime seconds, not every frame.
        m_CurFindTime += Time.deltaTime;
        if (m_CurFindTime >= this.m_FindTime)
        {
            m_CurFindTime = 0;

            var list = FindAllAttackRole("Pet", 6);
            foreach (var i in list)
            {
                // The first candidate that can be attacked becomes the target and marks the role
                // as attacking.
                if (i.canBeAttacked)
                {
                    currentAttackRole = i;
                    role.AddLimit(RoleLimitType.Attacking);
                    autoAttack = true;
                    return;
                }
            }
            // The attacking mark is cleared only when no candidates were found at all; if every
            // candidate refuses attack, the mark is left as it was.
            if (list.Count == 0)
            {
                role.RemoveLimit(RoleLimitType.Attacking, true);
            }
        }
    }

    public override void AttackHandle()
    {
        onAttackBefore.Invoke();
        if (bulletType == BulletType.TRACK)
        {
            // The style just appended is the one fired, since the last entry is used; RAY_BULLET
            // is used when the list is empty.
            bulletStyleList.Add(BallType.TRACK_BULLET);
        }
        if (bulletType == BulletType.RAY)
        {
            bulletStyleList.Add(BallType.RAY_BULLET);
        }
        if (bulletStyleList.Count == 0)
        {
            bulletStyleList.Add(BallType.RAY_BULLET);
        }
        var curBallStyle = bulletStyleList[bulletStyleList.Count - 1];
        // The body's world position is converted into ball box coordinates, where bullets are
        // created.
        var pos = body.transform.parent.TransformPoint(body.transform.localPosition);

        var point = MonoSingleton<MissionManager>.Instance.currentScene.ballBox.transform.InverseTransformPoint(pos);

        if (curBallStyle == BallType.TRACK_BULLET)
        {
            ShootTrackHandle(ProjectileFactory.CreateBullet(curBallStyle, role, point) as TrackBullet, currentAttackRole);
        }
        if (curBallStyle == BallType.RAY_BULLET)
        {
            // The ray target is a random x across the scene width, 120 units above the scene's top
            // edge.
            float xpoz = UnityEngine.Random.Range(MonoSingleton<SceneManager>.Instance.sceneRect.xMax, MonoSingleton<SceneManager>.Instance.sceneRect.xMin);
            ShootRayHandle(ProjectileFactory.CreateBullet(curBallStyle, role, point) as RayBullet, new Vector2(xpoz, MonoSingleton<SceneManager>.Instance.sceneRect.yMax + 120));
        }
        onAttackAtfer.Invoke();
    }

    public void ShootTrackHandle(float speed = 50)
    {
        var pos = body.transform.parent.TransformPoint(body.transform.localPosition);
        var point = MonoSingleton<MissionManager>.Instance.currentScene.ballBox.transform.InverseTransformPoint(pos);
        var ball = ProjectileFactory.CreateBullet(BallType.TRACK_BULLET, role, point) as TrackBullet;
        ShootTrackHandle(ball, currentAttackRole);
        // Speed is applied after the shot has been set up through ShootHand.
        ball.speed = speed;
    }
    public void ShootRayHandle(Vector2 point, float speed = 50)
    {
        var pos = body.transform.parent.TransformPoint(body.transform.localPosition);
        var point1 = MonoSingleton<MissionManager>.Instance.currentScene.ballBox.transform.InverseTransformPoint(pos);
        var ball = ProjectileFactory.CreateBullet(BallType.RAY_BULLET, role, point1) as RayBullet;
        ShootRayHandle(ball, point);
        ball.speed = speed;
    }
    public void ShootRayHandle(Vector2 targetPoint, Vector2 startPoint, float speed = 50)
    {
        // startPoint is treated as a world position and converted into ball box coordinates.
        var point = MonoSingleton<MissionManager>.Instance.currentScene.ballBox.transform.InverseTransformPoint(startPoint);
        var ball = ProjectileFactory.CreateBullet(BallType.RAY_BULLET, role, point) as RayBullet;
        ShootRayHandle(ball, targetPoint);
        ball.speed = speed;
    }
    /// <summary>
    /// The role parameter here is the tracked target, not this controller's role, which ShootHand
    /// still uses for stats.
    /// </summary>
    public void ShootTrackHandle(TrackBullet bullet, Role role)
    {
        bullet.trackRole = role;
        ShootHand(bullet);
    }
    public void ShootRayHandle(RayBullet bullet, Vector2 point)
    {
        bullet.InitPoint(point);
        ShootHand(bullet);
    }
    void ShootHand(BaseBall bullet)
    {
        // onShoot fires before the bullet's stats are filled in.
        onShoot.Invoke(bullet);
        // Each stat is the bullet's own base plus the role's current value: attack adds the role's
        // attack times attackRatio in BigInteger arithmetic, and ballLife is truncated to int.
        bullet.attack = bullet.attackBase + BigIntegerUtils.Multiply(role.property.attack.bigValue, this.attackRatio);
        bullet.criticalChance = bullet.criticalChanceBase + role.property.criticalChance.value;
        bullet.criticalDamage = bullet.criticalDamageBase + role.property.criticalDamage.value;
        bullet.life = bullet.lifeBase + (int)role.property.ballLife.value;
        bullet.miss = role.property.missAttack.value;
        bullet.hurtElement = hurtElement;
        // Listeners are added per bullet, so the controller's onMiss, onHitBefore and onHitAfter
        // fire for every bullet it shot.
        bullet.onMiss.AddListener((data) => { onMiss.Invoke(data); });
        bullet.onHitBefore.AddListener((data) => { onHitBefore.Invoke(data); });
        bullet.onHitAfter.AddListener((data) => { onHitAfter.Invoke(data); });
    }
}
