/*
 * Attack controller for a pet. The base timer arms its attacks, and this class chooses and drops
 * targets and makes either a melee strike or a ball shot. Each Update it marks whether the pet can
 * still be attacked by counting the monsters that target it. It drops a target that has died or is
 * more than 3 units away and then searches again, and it plays a blood effect on a kept target
 * once per second. When the pet starts dying, a listener clears the targets of the monsters
 * attacking it and its own target. AttackHandle either hurts the target directly or creates a ball
 * whose kill, hit and miss events are passed on to this controller's events.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class PetAttackController : AttackController
{
    private float m_PlayBloodCurrentTime;

    /// <summary>
    /// Seconds between blood effects on the current target.
    /// </summary>
    private float m_PlayBloodTime=1;

    /// <summary>
    /// Resources path that is loaded and instantiated for each melee hit.
    /// </summary>
    public string effectHit = Effect.Hit1;

    public bool isMeleeAttack;
    
    public PetAttackController(Role role) : base(role)
	{

        // The field has no initializer, so isMeleeAttack is still false here and autoAttack is
        // switched on.
        if (!isMeleeAttack)
        {
            autoAttack = true;
        }

        // When this pet starts dying, each monster targeting it loses its target, and the
        // currentAttackRole setter also switches off that monster's autoAttack.
        role.onDyingSelf.AddListener((HurtData g) =>
        {
            foreach(Role r in AttackMeRoleList())
            {
                r.attackController.currentAttackRole = null;
            }
            currentAttackRole = null;
        });
	}

    public override void Update()
    {
        base.Update();

        // The pet stays attackable while fewer monsters target it than beAttackedCount allows; a
        // limit of 3 gives true with 2 attackers and false with 3.
        role.canBeAttacked = (AttackMeRoleList().Count < role.property.beAttackedCount.value);
#region 有攻击目标
        if(currentAttackRole)
        {
            // Losing the target also removes the Attacking limit added in FindEnemy and starts a
            // new search in the same frame.
            if (currentAttackRole.isDead || Vector2.Distance(role.transform.position,currentAttackRole.transform.position) > 3)
            {
                currentAttackRole = null;
                role.RemoveLimit(RoleLimitType.Attacking, true);
                FindEnemy();
            }
            else
            {
                m_PlayBloodCurrentTime += Time.deltaTime;
                // With m_PlayBloodTime at 1, the blood effect appears about once per second while
                // the target is kept.
                if (m_PlayBloodCurrentTime >= m_PlayBloodTime)
                {
                    Effect.CreateEffect("Effect/Hit/HitBlood",currentAttackRole.gameObject);
                    m_PlayBloodCurrentTime = 0;
                }
            }
        }
        else
        { FindEnemy(); }
#endregion   
    }

    private void FindEnemy()
    {
        if (!findEnemy)
        {
            return;
        }
        // Searches are spaced by comparing the accumulated m_CurFindTime with m_FindTime.
        m_CurFindTime += Time.deltaTime;
        if (m_CurFindTime >= m_FindTime)
        {
            m_CurFindTime = 0;
            // Looks for one collider on the Monster layer within a radius of 12; a role found
            // whose transform is more than 20 units away is skipped.
            Role r = FindAttackRole("Monster", 12f);
            if (r != null)
            {
                if (Vector2.Distance(role.transform.position, r.transform.position) > 20)
                {
                    return;
                }
                currentAttackRole = r;
                // Taking a target adds the Attacking limit, which Update removes when the target
                // is lost.
                role.AddLimit(RoleLimitType.Attacking);
                autoAttack = true;
            }

        }
    }
    //算出有几个人在攻击我
    public List<Role> AttackMeRoleList()
    {
        List<Role> list = new List<Role>();
        // Without a current mission the list is empty.
        if (MonoSingleton<MissionManager>.Instance.currentMission == null)
        {
            return list;
        }
        foreach (Monster m in MonoSingleton<MissionManager>.Instance.currentMission.monsterList)
        {
            // Compares by reference with this pet's role.
            if (m.attackController.currentAttackRole == role)
            {
                list.Add(m);
            }
        }
        return list;
    }

    public override void AttackHandle()
    {
        if (isMeleeAttack)
        {
            if (currentAttackRole)
            {
                onAttackBefore.Invoke();

                // The hit effect is created before the miss roll, so it shows on a miss too.
                GameObject o = Object.Instantiate(Resources.Load( effectHit), MonoSingleton<SceneManager>.Instance.effectBox) as GameObject;
                o.transform.localPosition = currentAttackRole.mainBody.effectPoint;
                o.transform.localScale = new Vector3(1, 1, 1);
                // A miss raises onMiss with null data and returns before onKill, onAttackAtfer and
                // onHitAfter.
                if (role.property.missAttack.value.R())
                {
                    onMiss.Invoke(null);
                    return;
                }
                // Damage uses this role's attack and critical values, an all-zero HurtElement, and
                // this role for both role arguments.
                HurtData data = currentAttackRole.mainBody.Hurt(role.property.attack.bigValue, role.property.criticalChance.value, role.property.criticalDamage.value, new HurtElement(0, 0, 0, 0, 0, 0), role, role);
                if (data.dead)
                {
                    onKill.Invoke(data);
                }

                onAttackAtfer.Invoke();
                onHitAfter.Invoke(data);
            }
            return;
        }
        else
        {
            onAttackBefore.Invoke();
            
             // The last bulletStyleList entry chooses the ball type; the position set here is then
             // replaced by the shoot point.
             Ball ball = ProjectileFactory.CreateBall(bulletStyleList[bulletStyleList.Count-1], role, body.transform.localPosition);
            ball.rectTransform.anchoredPosition3D = new Vector3(0, 0, 0);
             ball.transform.localPosition = MissionManager.GetShootPoint(role);
             // Attack, critical chance, critical damage and life each combine the ball's own base
             // value with the role's value, and attack is first scaled by attackRatio.
             ball.attack = ball.attackBase + role.property.attack.bigValue.Multiply(attackRatio);
             ball.criticalChance = ball.criticalChanceBase + role.property.criticalChance.value;
             ball.criticalDamage = ball.criticalDamageBase + role.property.criticalDamage.value;
             ball.life = ball.lifeBase + (int)role.property.ballLife.value;
            ball.miss=role.property.missAttack.value;
      
            // These listeners pass the ball's kill, hit and miss results to this controller's
            // events.
            ball.onKill.AddListener((HurtData data) =>
            {
                onKill.Invoke(data);
            });

            ball.onHitAfter.AddListener((HurtData data) =>
            {
                onHitAfter.Invoke(data);
            });

            ball.onMiss.AddListener((HurtData data) =>
            {
                onMiss.Invoke(data);
            });

            onAttackAtfer.Invoke();
            //shoot show
            onShoot.Invoke(ball);
        }
        return;
    }
}
