/*
 * Attack controller that fires a ball straight down. AttackHandle returns early when there is no
 * current scene. Otherwise it raises onAttackBefore and creates a ball of the last listed type at
 * the shoot point. It then pushes the ball downward, copies the role's attack, critical and life
 * values into it, and passes the ball's events on to this controller's events. Finally it plays
 * the attack animation and raises onAttackAtfer and onShoot.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

public class ShootBallController : AttackController
{
    public ShootBallController(Role role) : base(role)
	{
       
    }

    public override void AttackHandle()
    {
        // Without a scene nothing is fired, yet the armed cooldown was already used up by Attack.
        if (MonoSingleton<MissionManager>.Instance.currentScene == null)
        {
            return;
        }
        //发射子弹
        onAttackBefore.Invoke();
        // An emptied style list is refilled with BallType.BALL so that the last-entry lookup has
        // an entry to read.
        if (bulletStyleList.Count == 0)
        {
            bulletStyleList = new List<string>();
            bulletStyleList.Add(BallType.BALL);
        }
       Ball ball = ProjectileFactory.CreateBall(bulletStyleList[bulletStyleList.Count-1],role, MissionManager.GetShootPoint(role));

        // Applies a downward impulse of 40.
        ball.AddForce(Vector2.down * 40, ForceMode2D.Impulse);
        // Unlike the pet shot, these values replace the ball's own values instead of being added
        // to base values.
        ball.attack = role.property.attack.bigValue;
        ball.criticalChance = role.property.criticalChance.value;
        ball.criticalDamage = role.property.criticalDamage.value;
        ball.life = (int)role.property.ballLife.value;

        //attack -> hit before
        ball.onHitBefore.AddListener((HurtData data) =>
        {
            onHitBefore.Invoke(data);
        });
        //attack -> hit after
        ball.onHitAfter.AddListener((HurtData data) =>
        {
            onHitAfter.Invoke(data);
        });
        //attack -> hit -> kill
        ball.onKill.AddListener((HurtData data) =>
        {
            onKill.Invoke(data);
        });
        //attack shootball dead
        ball.onDead.AddListener((BaseBall data) =>
        {
            onBallDead.Invoke(data);
        });
        //貌似用不到
        ball.onCollisionBody.AddListener((BaseBall b,Body o) =>
        {
            onCollisionBody.Invoke(b, o);
        });
        ball.onCollisionObstacle.AddListener((BaseBall b, GameObject o) =>
        {
            onCollisionObstacle.Invoke(b, o);
        });
        // The ball takes this controller's elemental damage type.
        ball.hurtElement = hurtElement;

        if (role.animeImage)
        {
            role.animeImage.Attack();
        }

        onAttackAtfer.Invoke();
        //shoot show
        onShoot.Invoke(ball);
    }
}
