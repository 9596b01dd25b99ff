/*
 * Runs a role's attack timing and leaves the attack itself to subclasses. Update adds frame time
 * to a timer. When the timer passes a randomly jittered interval around attackSpeed, Update arms
 * the cooldown flag and calls Attack if autoAttack is set. Attack uses up the armed flag and calls
 * AttackHandle, which subclasses override to strike or shoot and to raise the shared events.
 * Setting currentAttackRole also turns autoAttack on or off, so assigning a target starts
 * automatic attacks. Two helpers look up roles on a named physics layer inside a circle around the
 * role, and nested UnityEvent types carry hit data, balls and collision details to listeners.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 此控制器只控制攻击行为，不管理攻击资源分配原则
/// </summary>
public class AttackController : BaseController
{
    /// <summary>
    /// 自动攻击
    /// </summary>
    public bool autoAttack;

    /// <summary>
    /// Checked by subclasses before they search for a target; the constructor sets it to true.
    /// </summary>
    public bool findEnemy;

    #region 攻击间隔

    protected bool m_AutoShoot;

    /// <summary>
    /// Set to true when the interval has passed or when attackSpeed is zero; Attack clears it
    /// before calling AttackHandle, so each arming allows one attack.
    /// </summary>
    protected bool m_AttackCD;

    /// <summary>
    /// 当前攻击时间
    /// </summary>
    protected float m_CurAttackTime;

    /// <summary>
    /// 攻速倍率
    /// </summary>
    public float attackRatio;

    /// <summary>
    /// 球的攰速度
    /// </summary>
    public float ballisticSpeed;

    /// <summary>
    /// Subtracted from attackSpeed to give the low end of the random interval drawn in Update.
    /// </summary>
    public float attackSpeedRangeMin;

    /// <summary>
    /// Added to attackSpeed to give the high end of the random interval drawn in Update.
    /// </summary>
    public float attackSpeedRangeMax;

    #endregion

    #region 围绕对像

    /// <summary>
    /// The shooting subclasses fire the ball type named by the last entry; the constructor starts
    /// the list with BallType.BALL alone.
    /// </summary>
    public List<string> bulletStyleList;

    /// <summary>
    /// 球发射位置
    /// </summary>
    public Transform shootPointRect;

    public Vector3 shootPoint;
    #endregion

    #region 寻找敌人
    /// <summary>
    /// Time passed since the last target search; the pet controller's FindEnemy compares it with
    /// m_FindTime.
    /// </summary>
    protected float m_CurFindTime;
    protected float m_FindTime;
    #endregion

    /// <summary>
    /// 元素伤害类型
    /// </summary>
    public HurtElement hurtElement;

    protected int attactRoleMaxCount;

    /// <summary>
    /// attack start
    /// </summary>
    public BaseAttackControllerEvent onAttackBefore { get; set; }

    /// <summary>
    /// attack finish
    /// </summary>
    public BaseAttackControllerEvent onAttackAtfer { get; set; }

    /// <summary>
    /// attack body before invoke
    /// </summary>
    public AttackControllerEvent onHitBefore { get; set; }

    /// <summary>
    /// attack body after
    /// </summary>
    public AttackControllerEvent onHitAfter { get; set; }

    /// <summary>
    /// Attack kill monster
    /// </summary>
    public AttackControllerEvent onKill { get; set; }

    /// <summary>
    /// attack miss
    /// </summary>
    public AttackControllerEvent onMiss { get; set; }

    /// <summary>
    /// shoot dead
    /// </summary>
    public ShootControllerEvent onBallDead { get; set; }

    /// <summary>
    /// shoot
    /// </summary>
    public ShootControllerEvent onShoot { get; set; }

    /// <summary>
    /// hit body
    /// </summary>
    public BallCollisionEvent onCollisionBody { get; set; }

    /// <summary>
    /// hit body
    /// </summary>
    public BallCollisionEvent onTriggerEnterBody { get; set; }

    public BallCollisionObstacleEvent onCollisionObstacle { get; set; }

    public BallCollisionObstacleEvent onTriggerEnterObstacle { get; set; }

    /// <summary>
    /// Every event is created here, so subscribers and Invoke calls never meet a null event;
    /// attackRatio starts at 1.
    /// </summary>
    public AttackController(Role role) : base(role)
    {
        attackRatio = 1;
        findEnemy = true;
        bulletStyleList = new List<string> { BallType.BALL };
        onAttackBefore = new BaseAttackControllerEvent();
        onAttackAtfer = new BaseAttackControllerEvent();
        onHitBefore = new AttackControllerEvent();
        onHitAfter = new AttackControllerEvent();
        onKill = new AttackControllerEvent();
        onMiss = new AttackControllerEvent();
        onBallDead = new ShootControllerEvent();
        onShoot = new ShootControllerEvent();
        onCollisionBody = new BallCollisionEvent();
        onTriggerEnterBody = new BallCollisionEvent();
        onCollisionObstacle = new BallCollisionObstacleEvent();
        onTriggerEnterObstacle = new BallCollisionObstacleEvent();
    }

    /// <summary>
    /// 攻击速度
    /// </summary>
    public virtual float attackSpeed { get { return property.attackSpeed.value; } }

    protected MoveController moveController { get { return role.moveController; } }

    public override void Update()
    {
        if (!enabled)
        {
            return;

        }
        // A zero speed arms the cooldown every frame without moving the timer or calling Attack,
        // so attacks then happen only through direct Attack calls.
        if (attackSpeed == 0)
        {
            m_AttackCD = true;
            return;
        }

        m_CurAttackTime += Time.deltaTime;
        // The threshold is drawn again every frame; for example attackSpeed 1 with min 0.2 and max
        // 0.3 draws from 0.8 to 1.3 seconds, so the real interval varies.
        if (m_CurAttackTime >= Random.Range(attackSpeed - attackSpeedRangeMin, attackSpeed + attackSpeedRangeMax))
        {
            m_AttackCD = true;
            // The timer resets even when autoAttack is off; the armed flag then stays set until
            // something calls Attack.
            m_CurAttackTime = 0;
            if (autoAttack)
            {
                Attack();
            }
        }
    }

    public virtual void Attack()
    {
        if (!enabled)
        {
            return;
        }
        // Without an armed cooldown the call does nothing.
        if (m_AttackCD)
        {
            m_AttackCD = false;
            AttackHandle();
        }
    }

    /// <summary>
    /// Empty in this class; subclasses put the actual attack here.
    /// </summary>
    public virtual void AttackHandle()
    {

    }

    private Role m_currentAttackRole;
    /// <summary>
    /// Pet的当前攻击对像
    /// </summary>
    public Role currentAttackRole
    {
        get
        {
            return m_currentAttackRole;
        }
        set
        {
            m_currentAttackRole = value;
            // A non-null target turns automatic attack on and null turns it off, so clearing the
            // target also stops Update from calling Attack.
            if (m_currentAttackRole != null)
            {
                autoAttack = true;
            }
            else
            {
                autoAttack = false;
            }
        }
    }

    protected List<Role> FindAllAttackRole(string layer, float range)
    {
        List<Role> list = new List<Role>();
        // NameToLayer gives the layer index, and the shift turns it into a mask for that one
        // layer.
        int layerMask = 1 << LayerMask.NameToLayer(layer);
        foreach (Collider2D c in Physics2D.OverlapCircleAll(role.transform.position, range, layerMask))
        {
            if (c != null)
            {
                Body body = c.GetComponent<Body>();
                // Keeps only colliders that have a Body with a role that is neither dead nor
                // dying; a role with several colliders in range is added once per collider.
                if (body != null && body.role != null && !body.role.isDead && !body.role.isDying)
                {
                    list.Add(body.role);
                }
            }
        }
        return list;
    }

    protected Role FindAttackRole(string layer, float range)
    {
        int layerMask = 1 << LayerMask.NameToLayer(layer);
        // Takes a single collider from the circle and, unlike FindAllAttackRole, does not skip
        // dead or dying roles.
        Collider2D c = Physics2D.OverlapCircle(role.transform.position, range, layerMask);
        if (c == null)
        {
            return null;
        }
        Body body = c.GetComponent<Body>();
        if (body == null)
        {
            return null;
        }
        return body.role;
    }

    private void ClearCurrentAttackRole()
    {
        currentAttackRole = null;
    }

    /// <summary>
    /// Event with no payload, used for attack start and finish.
    /// </summary>
    public class BaseAttackControllerEvent : UnityEvent
    {

    }

    /// <summary>
    /// Carries the HurtData of a hit, kill or miss.
    /// </summary>
    public class AttackControllerEvent : UnityEvent<HurtData>
    {

    }

    /// <summary>
    /// Carries the ball that was shot or that died.
    /// </summary>
    public class ShootControllerEvent : UnityEvent<BaseBall>
    {

    }

    /// <summary>
    /// Carries the ball and the Body it touched.
    /// </summary>
    public class BallCollisionEvent : UnityEvent<BaseBall, Body>
    {

    }

    /// <summary>
    /// Carries the ball and the obstacle GameObject it touched.
    /// </summary>
    public class BallCollisionObstacleEvent : UnityEvent<BaseBall, GameObject>
    {

    }
}
