/*
 * Pooled physics ball that damages any Body it touches and tracks its own life, lifetime and
 * idleness. Each body hit runs CollisionLifeController: it rolls a miss, or builds a HurtData and
 * raises onHitBefore, Body.Hurt, onHitAfter and possibly onKill, and then costs one life. When
 * life reaches zero, a timeout expires or the ball falls too low, onDead fires and Kill clears
 * every listener and returns the object to the pool. Setting role revives a pooled ball. So owners
 * should set role first and attach listeners afterwards, because Kill leaves no listener behind.
 */
using BigInteger = System.Numerics.BigInteger;
using UnityEngine;
using UnityEngine.Events;

public class BaseBall : GameProp
{
    public class BallEvent : UnityEvent<BaseBall> { }
    public BallEvent onDead { get; set; } = new BallEvent();
    /// <summary>
    /// Set when life reaches zero; collision handlers return early while it is set, and only the
    /// role setter clears it.
    /// </summary>
    public   bool isDestroy = false;
    public GamePropCollisionEvent onCollision { get; set; } = new GamePropCollisionEvent();
    public GamePropTriggerEvent onTriggerEnter { get; set; } = new GamePropTriggerEvent();
    public GamePropTriggerEvent onTriggerExit { get; set; } = new GamePropTriggerEvent();
    public GamePropTriggerEvent onTriggerStay { get; set; } = new GamePropTriggerEvent();
    public BallCollisionEvent onCollisionBody { get; set; } = new BallCollisionEvent();
    public BallCollisionEvent onTriggerEnterBody { get; set; } = new BallCollisionEvent();
    public BallCollisionObstacleEvent onCollisionObstacle { get; set; } = new BallCollisionObstacleEvent();
    public BallCollisionObstacleEvent onTriggerEnterObstacle { get; set; } = new BallCollisionObstacleEvent();
    public BallHurtEvent onHitBefore { get; set; } = new BallHurtEvent();
    public BallHurtEvent onHitAfter { get; set; } = new BallHurtEvent();
    public BallHurtEvent onKill { get; set; } = new BallHurtEvent();
    public BallHurtEvent onMiss { get; set; } = new BallHurtEvent();
    public int cost;

    public float criticalChanceBase;
    public float criticalDamageBase;
    public float bouncinessBase;
    public int lifeBase;
    public BigInteger attackBase = 0;

    public BigInteger attack;
    public float criticalChance;
    public float criticalDamage;

    /// <summary>
    /// Starts at 3 before any assignment; Kill writes zero here directly, without going through the
    /// life setter.
    /// </summary>
    private int m_Life = 3;
    public int needMp;
    public Object boomEffect;
    public Vector3 boomEffectScale = Vector3.one;
    public GameObject ballImage;
    public GameObject effect;
    public bool isSleeping;
    public string url;
    [Range(0, 1f)]
    public float miss = 0;
    private float currentDeadTime = 0;
    private float deadTime;
    /// <summary>
    /// The lifetime is 15 seconds unless the creator has already set another with SetTimeDead.
    /// </summary>
    protected override void Start() {
        m_LastX = transform.position.x;
        m_LastY = transform.position.y;
        hurtElement = new HurtElement(0, 0,0,0,0,0);
        // A deadTime of zero means no lifetime was set before Start, so the 15-second default
        // applies.
        if (deadTime == 0) {
            SetTimeDead(15);
        }
    }
    /// <summary>
    /// Restarts the elapsed time as well, so a call mid-flight gives the ball a full new span. A
    /// value of zero or less set after Start turns the timeout off, because FixedUpdate only checks
    /// when deadTime &gt; 0.
    /// </summary>
    public void SetTimeDead(float value) {
        currentDeadTime = 0;
        this.deadTime = value;
    }
    private Rigidbody2D m_Rigidbody;
    /// <summary>
    /// Found once and cached: first on this object, then on its children, and if neither has one a
    /// new Rigidbody2D is added, so this never returns null.
    /// </summary>
    public Rigidbody2D rigidbody {
        get { 
            if (m_Rigidbody == null) {
                m_Rigidbody = GetComponent<Rigidbody2D>();
                if (m_Rigidbody == null) {
                    m_Rigidbody = GetComponentInChildren<Rigidbody2D>();
                }
                if (m_Rigidbody == null) {
                    m_Rigidbody = gameObject.AddComponent<Rigidbody2D>();
                }
            }
            return m_Rigidbody;
        }
    }
    public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) {
        rigidbody.AddForce(force, mode);
    }
    private Role m_Role;
    public Role role {
        get { return m_Role; }
        // Assigning an owner revives a pooled ball by clearing the destroyed and sleeping flags.
        set { m_Role = value; isDestroy = false; isSleeping = false; }
    }

    public bool invincibility;
    public bool isDamage;
    public HurtElement hurtElement;
    public int useLife = 0;
    public  int life {
        get { return m_Life; }
        set {
            // While invincible, every assignment is ignored, raises as well as losses.
            if (invincibility)  {
                return;
            }
            if (value < m_Life) {
                isDamage = true;
            }
            m_Life = value;
            // Example: with life 1 and not invincible, --life sets 0, which marks the ball
            // destroyed, fires onDead, spawns the explosion effect and kills it.
            if (m_Life <= 0) {
                isDestroy = true;
                onDead.Invoke(this);
                if (boomEffect) {
                    Object obj = Object.Instantiate(boomEffect, MonoSingleton<SceneManager>.Instance.boomEffectBox);
                    GameObject go = obj as GameObject;
                    go.AddComponent<ParticleAutoDestruction>();
                    go.transform.position = transform.position;
                    go.transform.localScale = boomEffectScale;
                }
                // Kill resets m_Life directly instead of through this setter, so the death path is
                // not entered again.
                Kill();
            }
        }
    }

    protected override void OnCollisionEnter2D(Collision2D collider) {
        if (isDestroy) { return; }
        onCollision.Invoke(this, collider);
        // Collision contacts search the parent chain for a Body, while triggers only check the
        // collider's own object.
        Body body = collider.collider.gameObject.GetComponentInParent<Body>();
        if (body) {
            onCollisionBody.Invoke(this, body);
            CollisionLifeController(body);
        }
        if (LayerMask.LayerToName(collider.gameObject.layer) == "Obstacle") {
            onCollisionObstacle.Invoke(this, collider.gameObject);
        }
    }

    protected override void OnTriggerEnter2D(Collider2D collider) {
        if (isDestroy) { return; }
        onTriggerEnter.Invoke(this, collider);
        Body body = collider.gameObject.GetComponent<Body>();
        if (body) {
            // Trigger hits raise onCollisionBody too, so listeners on that event see body hits
            // from both collisions and triggers.
            onCollisionBody.Invoke(this, body);
            CollisionLifeController(body);
        }
    }
    protected override void OnTriggerExit2D(Collider2D collision) {
        onTriggerExit.Invoke(this, collision);
    }
    protected override void OnTriggerStay2D(Collider2D collision) {
        onTriggerStay.Invoke(this, collision);
    }
    private void TimeDeadHandle() {
        onDead.Invoke(this);
        Kill();
    }
    /// <summary>
    /// Every contact with a body costs one life, whether or not it lands; useLife only counts the
    /// hits that land.
    /// </summary>
    private void CollisionLifeController(Body body) {
        // When Extension.R(miss) is true, the hit counts as a miss: no damage, a null argument for
        // onMiss listeners, and still one life lost.
        if (Extension.R(miss)) {
            onMiss.Invoke(null);
            --life;
        }
        else{
            // onHitBefore and onHitAfter listeners get the same HurtData object, so they can read
            // or change it around body.Hurt.
            var hurtData = HurtData.Create(true, attack, criticalChance, criticalDamage, hurtElement, this, role);
            hurtData.sufferBody = body;
            onHitBefore.Invoke(hurtData);
            body.Hurt(hurtData);
            onHitAfter.Invoke(hurtData);
            if (hurtData.dead) {
                onKill.Invoke(hurtData);
            }
            --life;
            ++useLife;
        }
    }
    /// <summary>
    /// Removes listeners before returning to the pool so a reused ball starts with none. Callers
    /// that need onDead must invoke it before calling this.
    /// </summary>
    public override void Kill(float value = 0) {
        onCollision.RemoveAllListeners();
        onTriggerEnter.RemoveAllListeners();
        onTriggerExit.RemoveAllListeners();
        onTriggerStay.RemoveAllListeners();
        onDead.RemoveAllListeners();
        onHitBefore.RemoveAllListeners();
        onHitAfter.RemoveAllListeners();
        onKill.RemoveAllListeners();
        onMiss.RemoveAllListeners();
        onTimeFrame.RemoveAllListeners();
        onCollisionObstacle.RemoveAllListeners();
        onTriggerEnterObstacle.RemoveAllListeners();
        onCollisionBody.RemoveAllListeners();
        onTriggerEnterBody.RemoveAllListeners();

        // Resets per-use counters; isDestroy is left set until the next role assignment.
        useLife = 0;
        isDamage = false;
        m_Role = null;
        m_Life = 0;
        if (effect) {
            effect.SetActive(false);
        }
        // When the object's name matches url, the ball itself is pooled; otherwise its parent is
        // taken as the pooled object.
        if (gameObject.name == url) {
            ObjectProp.DestroyToPools(gameObject, value);
        } else {
            ObjectProp.DestroyToPools(gameObject.transform.parent.gameObject, value);
        }
    }
    private float m_LastX = 0;
    private float m_LastY = 0;
    private float m_SleepCount = 0;
    protected override void FixedUpdate() {
        // Inside FixedUpdate, Unity returns the fixed timestep from Time.deltaTime, so this counts
        // physics time.
        currentDeadTime += Time.deltaTime;
        if (deadTime > 0 && currentDeadTime >= deadTime) {
            TimeDeadHandle();
            // Resets the timer so a new count begins if the object keeps running.
            currentDeadTime = 0;
        }
        // A ball whose anchored y drops below -700 counts as out of play and is killed, just as on
        // timeout.
        if (transform.GetComponent<RectTransform>().anchoredPosition.y < -700) {
            onDead.Invoke(this);
            Kill();
        }
        if (effect) {
            // Keeps the effect object lined up with the ball in local space each physics step.
            effect.transform.localPosition = transform.localPosition;
            effect.transform.localRotation = transform.localRotation;
        }
        // Moving less than 0.1 units on both axes for over 3 seconds marks the ball as asleep; the
        // flag is cleared when the ball is reused.
        if (Mathf.Abs(m_LastX - transform.position.x) < 0.1f &&
            Mathf.Abs(m_LastY - transform.position.y) < 0.1f) {
            m_SleepCount += Time.deltaTime;
        } else {
            m_SleepCount = 0;
        }
        if (m_SleepCount > 3) {
            isSleeping = true;
        }
        m_LastX = transform.position.x;
        m_LastY = transform.position.y;
    }
    public void ShowEffect() {
        // The effect is switched on 0.1 seconds later by method name, so renaming ShowEffect1
        // breaks this call.
        Invoke("ShowEffect1", 0.1f);
    }
    private void ShowEffect1() {
        if (effect) {
            effect.SetActive(true);
        }
    }
    #region  Events
    public class  GamePropCollisionEvent : UnityEvent<BaseBall, Collision2D>{}
    public class  GamePropTriggerEvent : UnityEvent<BaseBall, Collider2D>{}
    public class  BallCollisionEvent : UnityEvent<BaseBall, Body>{}
    public class  BallCollisionObstacleEvent : UnityEvent<BaseBall, GameObject>{}
    public class  BallHurtEvent: UnityEvent<HurtData>{}
    #endregion
}
