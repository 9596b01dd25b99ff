/*
 * Passes Unity lifecycle and 2D physics callbacks on through UnityEvents so other code can
 * subscribe to a prop without subclassing it. FixedUpdate drives three optional behaviours from
 * flags set by the public methods: a repeating onTimeFrame timer, a one-shot countdown that
 * shrinks the object and then destroys it, and facing an object or a point every physics step.
 * Kill sends the object to the pool, fires onDestroy and then empties every listener list.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using LanlaVan;
using LanlaVan.Utils;

public class GameProp : ObjectProp
{
    #region 属性
    /// <summary>
    /// Kill clears only runtime subscriptions through RemoveAllListeners; listeners set in the
    /// Inspector are persistent and stay.
    /// </summary>
    public GamePropCollisionEvent onCollision { get; set; } = new GamePropCollisionEvent();

    public GamePropTriggerEvent onTriggerEnter { get; set; } = new GamePropTriggerEvent();

    public GamePropTriggerEvent onTriggerExit { get; set; } = new GamePropTriggerEvent();

    public GamePropTriggerEvent onTriggerStay { get; set; } = new GamePropTriggerEvent();

    public GamePropEvent onDestroy { get; set; } = new GamePropEvent();

    public GamePropEvent onTimeFrame { get; set; } = new GamePropEvent();

    public GamePropEvent onEnable { get; set; } = new GamePropEvent();
    public GamePropEvent onDisable { get; set; } = new GamePropEvent();
    #endregion

    #region 事件方法

    #region 生命周期相关
    void OnEnable()
    {
        onEnable.Invoke(this);
    }
    void OnDisable()
    {
        onDisable.Invoke(this);
    }
    void OnDestroy()
    {
        onDestroy.Invoke(this);
    }
    #endregion

    bool m_isLookAtObject = false;

    GameObject m_lookAtObject;

    bool m_isLookAtPoint = false;

    Vector2 m_lookAtPoint;

    float m_curTimeFrame;

    float m_TimeFrame;

    bool m_StartTime;

    float m_OverContinueTime;

    bool m_OverContinueTimeStart;

    protected virtual void Start()
    {

    }

    #endregion

    #region 方法

    /// <summary>
    /// 开始朝向对应transform
    /// </summary>
    /// <param name="obj"></param>
    public void StartLookAtObject(GameObject obj)
    {
        // Turns once now, and FixedUpdate keeps turning while the flag is set; if the target is
        // destroyed meanwhile, that per-step LookAt throws.
        m_isLookAtObject = true;

        m_lookAtObject = obj;

        transform.LookAt(obj.transform);
    }

    /// <summary>
    /// 停止朝向对应transform
    /// </summary>
    public void StopLookAtObject()
    {
        m_isLookAtObject = false;
    }

    /// <summary>
    /// 开始朝向对应坐标
    /// </summary>
    /// <param name="point"></param>
    public void StartLookAtPoint(Vector2 point)
    {
        m_isLookAtPoint = true;

        m_lookAtPoint = point;
    }

    /// <summary>
    /// 停止朝向对应坐标
    /// </summary>
    public void StopLookAtPoint()
    {
        m_isLookAtPoint = false;
    }
    #endregion

    protected virtual void FixedUpdate()
    {
        if (m_OverContinueTimeStart)
        {
            // Time.deltaTime read inside FixedUpdate returns the fixed step, so all three timers
            // advance once per physics step.
            m_OverContinueTime -= Time.deltaTime;

            // Once the time is up, the flag is cleared so only one scale tween starts.
            if (m_OverContinueTime <= 0)
            {
                m_OverContinueTimeStart = false;
                OverContinueTime();
            }
        }

        if (m_StartTime == true)
        {
            m_curTimeFrame += Time.deltaTime;

            // Resetting to 0 drops any overshoot, so with a 0.5 s period and 0.02 s steps it fires
            // about every 25 steps; a period of 0 fires every step.
            if (m_curTimeFrame >= m_TimeFrame)
            {
                m_curTimeFrame = 0;

                TimeFrameHandle();
            }
        }

        if (m_isLookAtObject)
        {
            transform.LookAt(m_lookAtObject.transform);
        }

        // Runs after the object look-at, so when both flags are set this rotation wins; x and y
        // rotation are zeroed each step.
        if (m_isLookAtPoint)
        {
            transform.localEulerAngles = new Vector3(
                0,
                0,
                PlaneUtils.Angle(transform.position, m_lookAtPoint) + 90);
        }
    }

    public virtual void Kill(float value = 0)
    {
        // Order matters: the object is pooled, then onDestroy listeners run, then all lists are
        // emptied; swapping the last two would skip those listeners.
        ObjectProp.DestroyToPools(gameObject, value);

        onDestroy.Invoke(this);

        onCollision.RemoveAllListeners();
        onTriggerEnter.RemoveAllListeners();
        onTriggerExit.RemoveAllListeners();
        onTriggerStay.RemoveAllListeners();
        onTimeFrame.RemoveAllListeners();
        onDestroy.RemoveAllListeners();
        onEnable.RemoveAllListeners();
        onDisable.RemoveAllListeners();
    }

    /// <summary>
    /// Fires onTimeFrame at once and then every value seconds; m_curTimeFrame is not reset, so time
    /// left over from an earlier run counts toward the first period.
    /// </summary>
    public void StartTimeHande(float value)
    {
        m_TimeFrame = value;

        m_StartTime = true;

        TimeFrameHandle();
    }

    private void TimeFrameHandle()
    {
        onTimeFrame.Invoke(this);
    }

    public void StopTimeHande()
    {
        m_StartTime = false;
    }

    public void StartContinueTime(float value)
    {
        m_OverContinueTimeStart = true;
        m_OverContinueTime = value;
    }

    private void OverContinueTime()
    {
        // Shrinks to zero over 0.2 s, then OverContinueTimeRemoveThis destroys the object outright
        // instead of pooling it; Unity then calls OnDestroy, which fires onDestroy.
        transform.DOScale(new Vector3(0, 0, 0), 0.2f).OnComplete(OverContinueTimeRemoveThis);
    }

    private void OverContinueTimeRemoveThis()
    {
        Destroy(gameObject);

        m_OverContinueTimeStart = false;
    }

    #region 物理碰撞检测

    protected virtual void OnCollisionEnter2D(Collision2D collider)
    {
        onCollision.Invoke(this, collider);
    }

    protected virtual void OnTriggerEnter2D(Collider2D collider)
    {
        onTriggerEnter.Invoke(this, collider);
    }

    protected virtual void OnTriggerExit2D(Collider2D collision)
    {
        onTriggerExit.Invoke(this, collision);
    }

    protected virtual void OnTriggerStay2D(Collider2D collision)
    {
        onTriggerStay.Invoke(this, collision);
    }
    #endregion

    /// <summary>
    /// Concrete subclasses of the generic UnityEvent, typed with the payload each callback passes.
    /// </summary>
    public class GamePropCollisionEvent : UnityEvent<GameProp, Collision2D> { }

    public class GamePropTriggerEvent : UnityEvent<GameProp, Collider2D> { }

    public class GamePropEvent : UnityEvent<GameProp> { }
}
