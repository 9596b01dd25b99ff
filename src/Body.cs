/*
 * Tracks one combat body's hit points, shields, injury charges and limit counters, and runs
 * incoming hits through the fixed pipeline in Hurt. That pipeline goes: attacker lookup,
 * invincibility, dodge, reduction, crit, element and defense scaling, block, lifesteal, shields,
 * and finally the hp change and death. All hp changes pass through the private hp setter, which
 * clamps to [0, hpMax], raises onCure and onHp, then redraws the health bar. Update does work only
 * while the role is fighting: periodic healing, batched damage numbers, invincibility from limit
 * counts, shield expiry and buffs. Refresh fills hp and sets the heal interval; until it runs, hp
 * is 0 and that interval is 0.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Vector3 = UnityEngine.Vector3;

public class Body : MonoBehaviour, ILimit {
    public class HpEvent : UnityEngine.Events.UnityEvent<Body> { }
    public class HurtDataEvent : UnityEngine.Events.UnityEvent<HurtData> { }
    public class BodyEvent : UnityEngine.Events.UnityEvent { }
    public HpEvent onHp { get; set; } = new HpEvent();
    public HpEvent onCure { get; set; } = new HpEvent();
    public HurtDataEvent onDead { get; set; } = new HurtDataEvent();
    public HurtDataEvent onHurt { get; set; } = new HurtDataEvent();
    public HurtDataEvent onDying { get; set; } = new HurtDataEvent();
    public HurtDataEvent onDodge { get; set; } = new HurtDataEvent();
    public HurtDataEvent onCritBefore { get; set; } = new HurtDataEvent();
    public HurtDataEvent onCritAfter { get; set; } = new HurtDataEvent();
    public HurtDataEvent onHurtFinish { get; set; } = new HurtDataEvent();
    public HurtDataEvent onInjured { get; set; } = new HurtDataEvent();
    public HurtDataEvent onInvincibility { get; set; } = new HurtDataEvent();
    public HurtDataEvent onHurtShield { get; set; } = new HurtDataEvent();
    public HurtDataEvent onBlock { get; set; } = new HurtDataEvent();
    public HurtDataEvent onPerfectBlock { get; set; } = new HurtDataEvent();
    public HurtDataEvent onExpendInjuryShieldBefore { get; set; } = new HurtDataEvent();
    public HurtDataEvent onExpendInjuryShieldAfter { get; set; } = new HurtDataEvent();
    public BodyEvent onAddShield { get; set; } = new BodyEvent();
    public BodyEvent onBrokenShield { get; set; } = new BodyEvent();
    public BodyEvent onAddInjuryShield { get; set; } = new BodyEvent();
    public bool main = false;
    public bool dying = false;
    public SpriteRenderer spriteRenderer = null;
    public bool initShow = true;
    /// <summary>
    /// Counters per limit type, so overlapping sources can each add and remove a limit; a type is
    /// active while its count is above zero.
    /// </summary>
    Dictionary<RoleLimitType, int> limitList = RoleLimit.C();
    Role m_Role = null;
    /// <summary>
    /// Once the body is dead or destroyed the cached role is returned with no lookups; otherwise
    /// the sprite renderer and role are filled lazily, searching up through parents and then this
    /// object.
    /// </summary>
    public Role role {
        set => m_Role = value;
        get {
            if (isDead || this == null || m_IsDestroy) {
                return m_Role;
            }
            
            if (spriteRenderer == null) {
                spriteRenderer = GetComponent<SpriteRenderer>();
            }

            if (m_Role == null && !m_IsDestroy) {
                m_Role = GetComponentInParent<Role>();
            }
            
            if (m_Role == null) {
                m_Role = GetComponent<Role>();
            }
            
            return m_Role;
        }
    }
    Collider2D[] colliderList = null;
    public void AddLimit(RoleLimitType value) {
        limitList[value]++;
    }
    /// <summary>
    /// Without all, one count is removed and the count is not taken below zero; with all, the limit
    /// is cleared whatever its count.
    /// </summary>
    public void RemoveLimit(RoleLimitType value, bool all = false) {
        if (all) {
            limitList[value] = 0;
            return;
        }
        if (limitList[value] != 0) {
            limitList[value]--;
        }
    }
    public bool HasLimit(RoleLimitType value) {
        return limitList[value] > 0;
    }
    /// <summary>
    /// Re-read every fighting frame in Update, so a direct write to invincibility lasts only until
    /// the next such frame.
    /// </summary>
    public void UpdateLimit() {
        invincibility = limitList[RoleLimitType.Invincibility] > 0;
    }
    float m_CurSettlementTime = 0;
    float m_CurCureTime = 0;
    float m_CureTime = 0;
    /// <summary>
    /// Nothing here runs outside a fight, so heal timers, batched damage numbers, shield expiry and
    /// buffs all pause until role.isFight is true.
    /// </summary>
    void Update() {
        if (!role.isFight) {
            return;
        }
        LoopHP();
        if (role) {
            m_CurCureTime += Time.deltaTime;
            // Healing fires once per m_CureTime seconds and only when cureHP or cureRateHP is
            // non-zero.
            if (m_CurCureTime >= m_CureTime) {
                m_CurCureTime = 0;
                if (role.property.cureHP.value != 0 || role.property.cureRateHP.value != 0) {
                    CureHandle();
                }
            }
            // Batched damage numbers are flushed every m_SettlementTime seconds; with a zero
            // interval Hurt shows each number immediately and this timer never runs.
            if (!isDead && m_SettlementTime != 0) {
                m_CurSettlementTime += Time.deltaTime;
                if (m_CurSettlementTime >= m_SettlementTime) {
                    m_CurSettlementTime = 0;
                    Settlement();
                }
            }
        }
        UpdateLimit();
        UpdateShield();
        buffController.Update();
    }
    void Awake() {
        // Gathered once, so colliderEnabled toggles only colliders present under this object at
        // Awake.
        colliderList = GetComponentsInChildren<Collider2D>();
    }
    public void colliderEnabled(bool value) {
        foreach (var collider in colliderList) {
            collider.enabled = value;
        }
    }

    public void Refresh() {
        if (this == null || gameObject == null) return;
        if (initShow) {
            gameObject.SetActive(true);
        }
        isDead = false;
        LoopHP();
        hp = hpMax;
        // The setter raises onHp only on a change, so this call lets listeners hear the refill
        // even at full hp; the timers of 1 then make the first fighting frame heal at once.
        onHp.Invoke(this);
        m_CurCureTime = 1;
        m_CureTime = 1;
        m_CurSettlementTime = 0;
    }
    float m_SettlementTime {
        get => MonoSingleton<MissionManager>.Instance.settlementTextTime;
    }
    /// <summary>
    /// Adds the flat cureHP, truncated to int, then the hpMax-based amount from M with cureRateHP;
    /// each addition goes through the hp setter, so each is clamped and raises its own events.
    /// </summary>
    void CureHandle() {
        hp += (int)role.property.cureHP.value;
        hp += hpMax.M(role.property.cureRateHP.value);
    }

    public void SetHP(BigInteger value) {
        hp = value;
    }
    public void AddHP(BigInteger value) {
        hp += value;
    }

    public bool test = false;
    bool m_invincibility = false;
    public bool invincibility {
        get => m_invincibility;
        set {
            if (value == m_invincibility) {
                return;
            }
            m_invincibility = value;
        }
    }
    int m_injuryShield = 0;

    List<ShieldData> shieldDataList = new List<ShieldData>();
    /// <summary>
    /// Counts each shield down by frame time and drops expired ones; the index steps back after
    /// RemoveAt so the element shifted into this slot is not skipped.
    /// </summary>
    void UpdateShield() {
        for (int i = 0; i < shieldDataList.Count; i++) {
            // Shield time drops by elapsed seconds; float.MaxValue keeps a shield until it is used
            // up.
            shieldDataList[i].time -= Time.deltaTime;
            if (shieldDataList[i].time <= 0) {
                shieldDataList.RemoveAt(i);
                i--;
            }
        }
    }
    /// <summary>
    /// A shield whose id is already present is not added, yet onAddShield still fires.
    /// </summary>
    public void AddShield(ShieldData value) {
        if (GetShieldData(value.id) == null) {
            shieldDataList.Add(value);
        }
        onAddShield.Invoke();
    }
    /// <summary>
    /// Reuses the shield with this id when present, keeping its time; cover replaces its amount,
    /// otherwise the amount is added, so 50 plus 30 gives 80 without cover and 30 with it.
    /// </summary>
    public void AddShield(string id, BigInteger value, float time = float.MaxValue, bool cover = false) {
        ShieldData shieldData = GetShieldData(id);
        if (shieldData == null) {
            shieldData = new ShieldData();
            shieldData.id = id;
            shieldData.time = time;
            shieldDataList.Add(shieldData);
        }
        if (cover) {
            shieldData.shield = value;
        }
        else {
            shieldData.shield += value;
        }
        onAddShield.Invoke();
    }
    public ShieldData GetShieldData(string id) {
        foreach (var item in shieldDataList) {
            if (item.id == id) {
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// Spends damage on shields in list order and returns what gets through. Shields smaller than
    /// the remaining damage are removed whole; the first that can hold the rest absorbs it and 0 is
    /// returned. With shields [30, 50], 60 damage removes the first and leaves 20 in the second;
    /// 100 damage removes both and returns 20.
    /// </summary>
    BigInteger HurtShield(BigInteger value) {
        BigInteger injurie = value;
        while (injurie > 0) {
            for (int i = 0; i < shieldDataList.Count; i++) {
                var shieldData = shieldDataList[i];
                if (shieldData.shield < injurie) {
                    injurie -= shieldData.shield;
                    shieldDataList.RemoveAt(i);
                    i--;
                    continue;
                }
                if (shieldData.shield >= injurie) {
                    shieldData.shield -= injurie;
                    if (shieldData.shield == 0) {
                        shieldDataList.RemoveAt(i);
                        if (shieldDataList.Count ==0) {
                            onBrokenShield.Invoke();
                        }
                    }
                    return 0;
                }
            }
            if (shieldDataList.Count == 0) {
                onBrokenShield.Invoke();
                return injurie;
            }
        }
        return 0;
    }
    public BigInteger GetShield() {
        BigInteger shield = 0;
        foreach (var item in shieldDataList) {
            shield += item.shield;
        }
        return shield;
    }
    /// <summary>
    /// Each charge cancels one whole hit in Hurt whatever its size; the setter caps the count at
    /// injuryShieldMax and floors it at zero, so with a maximum of 3 and 2 held, adding 5 leaves 3.
    /// </summary>
    public void AddInjuryShield(int value) {
        injuryShield += value;
        onAddInjuryShield.Invoke();
    }
    public int injuryShield {
        get => m_injuryShield;
        private set {
            m_injuryShield = value;
            if (m_injuryShield > role.property.injuryShieldMax.value) {
                m_injuryShield = (int)role.property.injuryShieldMax.value;
            }
            if (m_injuryShield < 0) {
                m_injuryShield = 0;
            }
        }
    }
    public BigInteger hpMax {
        get => role.property.maxHP.bigValue;
    }
    public float hpRatio {
        get => hp.Ratio(hpMax);
    }

    protected BigInteger m_hp = 0;
    public float maxHpMultiple = 1;

    /// <summary>
    /// The change is measured before clamping, so healing at full hp still raises onCure and onHp
    /// though hp stays the same; onCure also needs the result above zero.
    /// </summary>
    public BigInteger hp {
        get => m_hp;
        private set {
            if (test) {
                return;
            }
            // After destruction, decreases are dropped and only the bar is redrawn, while
            // increases still apply.
            if (value - m_hp < 0 && m_IsDestroy) {
                UpdateHP();
                return;
            }
            var addHP = value - m_hp;
            m_hp = value;

            if (m_hp > hpMax) {
                m_hp = hpMax;
            }
            if (m_hp < 0) {
                m_hp = 0;
            }
            if (m_hp != 0 && addHP > 0) onCure.Invoke(this);
            if (addHP != 0) onHp.Invoke(this);
            UpdateHP();
        }
    }
    

    public HurtData Hurt(BigInteger attack, float criticalChance, float criticalDamage, HurtElement element, object obj, Role role) {
        return Hurt(HurtData.Create(true, attack, criticalChance, criticalDamage, element, obj, role));
    }

    public HurtData Treatment(BigInteger attack, float criticalChance, float criticalDamage, object obj, Role role) {
        return Treatment(HurtData.Create(false, attack, criticalChance, criticalDamage, null, obj, role));
    }

    /// <summary>
    /// Healing skips invincibility, dodge, shields and every damage step: the amount goes through M
    /// with beCure + 1 and is added through the hp setter.
    /// </summary>
    public HurtData Treatment(HurtData hurtData) {
        hurtData.attack = hurtData.attack.M(role.property.beCure.value + 1);
        hp += hurtData.attack;
        return hurtData;
    }

    /// <summary>
    /// Returns the same HurtData each stage has mutated, so listeners on the events below can
    /// change attack or crit and later stages see it. Early returns leave hp untouched.
    /// </summary>
    public HurtData Hurt(HurtData hurtData) {
        hurtData.sufferBody = this;
        // The attacker is resolved from the source's type, so callers only set source; a ball,
        // buff or skill each supplies its own role.
        if (hurtData.source != null) {
            if (hurtData.source is BaseBall) {
                hurtData.ball = (hurtData.source as BaseBall);
                hurtData.attackRole = hurtData.ball.role;
            }
            if (hurtData.source is Buff) {
                hurtData.buff = hurtData.source as Buff;
                hurtData.attackRole = hurtData.buff.ownRole;
            }
            if (hurtData.source is Skill) {
                hurtData.skill = hurtData.source as Skill;
                hurtData.attackRole = hurtData.skill.role;
            }
        }

        if (role == null) {
            return hurtData;
        }
        if (hurtData.attack < 0) {
            return hurtData;
        }
        //无敌时免疫伤害
        if (invincibility) {
            onInvincibility.Invoke(hurtData);
            return hurtData;
        }
        //闪避概率免疫伤害
        if (role.property.dodge.value.R()) {
            onDodge.Invoke(hurtData);
            return hurtData;
        }
        //伤害减免
        if (role.property.injuryFree.value != 0) {
            hurtData.attack = hurtData.attack.M(1 - role.property.injuryFree.value);
        }
        if (hurtData.attack == 0) {
            Debug.Log(1);
        }
        //====================================暴击计算

        onCritBefore.Invoke(hurtData);
        hurtData.attackRole?.onCritBeforeEnemy.Invoke(hurtData);
        // Crit listeners run first and may set crit to force one. Otherwise the roll uses
        // criticalChance plus the target's sufferCriticalChance minus its toughnessCriticalChance;
        // a crit's ratio is 1 + criticalDamage + sufferCriticalDamage − toughnessCriticalDamage,
        // so 0.5, 0.2 and 0.1 give 1.6.
        var crit = hurtData.crit;
        var criticalRatio = 1f;
        if (crit || UnityEngine.Random.value < hurtData.criticalChance + role.property.sufferCriticalChance.value - role.property.toughnessCriticalChance.value) {
            criticalRatio += hurtData.criticalDamage + role.property.sufferCriticalDamage.value - role.property.toughnessCriticalDamage.value;
            crit = true;
        }
        hurtData.crit = crit;
        hurtData.attack = hurtData.attack.Multiply(criticalRatio);
        onCritAfter.Invoke(hurtData);
        hurtData.attackRole?.onCritAfterEnemy.Invoke(hurtData);

        //====================================受到带额外伤害
        hurtData.attack = hurtData.attack.Multiply(role.property.sufferAttack.value + 1);
        //====================================受到元素伤害对应的抗性计算
        hurtData.attack = hurtData.ElementDefense(hurtData.attack, role);
        //====================================防御力计算

        hurtData.attack = hurtData.Defense(hurtData.attack, role);
        //====================================格挡

        if (role.property.blockRate.value.R()) {
            // A perfect block cancels the hit and skips onHurt; a normal block takes blockValue off
            // the damage.
            if (role.property.perfectBlockRate.value.R()) {
                onPerfectBlock.Invoke(hurtData);
                return hurtData;
            } else {
                // The factor is max(0, 1 − blockValue): 0.3 gives 0.7, and 1.2 gives 0.
                hurtData.attack = hurtData.attack.Multiply(Mathf.Max(0f, 1 - role.property.blockValue.value));
                onBlock.Invoke(hurtData);
            }
        }

        onHurt.Invoke(hurtData);

        //====================================0伤害就不要浪费刷新时间
        if (hurtData.attack == 0) {
            return hurtData;
        }
        if (hurtData.attack < 0) {
            Debug.Log(1);
        }

        //====================================玩家攻击时才享受吸血和吸蓝计算
        if (hurtData.attackRole != null && hurtData.source is BaseBall) {
            if (hurtData.attackRole.mpController != null) {
                hurtData.attackRole.mpController.mp += hurtData.attackRole.property.suckMP.value;
            }
            // The heal comes from the attacker's own hpMax passed with suckHP through M, not from
            // damage dealt, and SetHP clamps it.
            hurtData.attackRole.mainBody.SetHP(hurtData.attackRole.mainBody.hp + hurtData.attackRole.mainBody.hpMax.M(hurtData.attackRole.property.suckHP.value));
        }
        //====================================护盾
        if (hurtData.attack <= 0) {
            return hurtData;
        }
        if (GetShield() > 0) {
            onHurtShield.Invoke(hurtData);
            hurtData.attack = HurtShield(hurtData.attack);
        }
        // A charge cancels whatever remains of the hit and ends the pipeline, and one is spent
        // even when shields already absorbed it all.
        if (injuryShield > 0) {
            onExpendInjuryShieldBefore.Invoke(hurtData);
            injuryShield--;
            onExpendInjuryShieldAfter.Invoke(hurtData);
            return hurtData;
        }
        // dying is set before hp changes, so onDying listeners can still lower attack to zero,
        // which the next check turns into no damage; dying itself stays set then.
        if (hp - hurtData.attack <= 0) {
            dying = true;
            onDying.Invoke(hurtData);
        }

        //====================================最终免疫伤害
        if (hurtData.attack <= 0) {
            return hurtData;
        }

        //====================================造成伤害
        hp -= hurtData.attack;
        onInjured.Invoke(hurtData);
        hurtData.attackRole?.onHurtEnemy.Invoke(hurtData);

        hurtData.dead = hp <= 0;
        onHurtFinish.Invoke(hurtData);

        if (hurtData.dead) {
            if (hurtData.ball != null) {
                deadCode = hurtData.attackRole.id + "普通攻击对你造成" + hurtData.attack.Counting() + "伤害";
            }
            if (hurtData.buff != null) {
                deadCode = hurtData.attackRole.id + "技能" + hurtData.buff.skill.id + "的buff对你造成" + hurtData.attack.Counting() + "伤害";
            }
            if (hurtData.skill != null) {
                deadCode = hurtData.attackRole.id + "的" + hurtData.skill.id + "对你造成" + hurtData.attack.Counting() + "伤害";
            }
            // The killing blow is shown at once rather than batched, and pending batched numbers
            // are then discarded.
            CreateHP(hurtData.attack.ToString(), hurtData.crit);
            // The killer hears of the kill before death clears the body's buffs, so its skills can
            // still see what the enemy was suffering.
            hurtData.attackRole?.onKillEnemy.Invoke(hurtData);
            Dead();
            onDead.Invoke(hurtData);
            settlementHP = 0;
            settlementCrit = false;
        } else {
            // With batching on, totals add up and the crit flag takes the latest hit's value, so
            // the combined number shows as a crit only if the last hit was one.
            if (m_SettlementTime == 0) {
                CreateHP(hurtData.attack.ToString(), hurtData.crit);
            } else {
                settlementHP += hurtData.attack;
                settlementCrit = hurtData.crit;
            }
        }
        return hurtData;
        
    }

    private BigInteger settlementHP = 0;
    private bool settlementCrit;
    void Settlement() {
        if (settlementHP == 0) return;
        CreateHP(settlementHP.ToString(), settlementCrit);
        settlementHP = 0;
        settlementCrit = false;
    }

    /// <summary>
    /// Nothing spawns when the hurt-text setting is off. Each number sits half the sprite's height
    /// above the body, converted into hpBox local space and jittered by up to 20 units on x and y.
    /// </summary>
    void CreateHP(string value, bool crit = false) {
        if (!MonoSingleton<SetupManager>.Instance.isOpenHurtText) {
            return;
        }
        GameObject obj = ObjectProp.Instantiate("Effect/Hp/HPPreb",MonoSingleton<SceneManager>.Instance.hpBox,"");
        Vector3 position = transform.parent.TransformPoint(transform.localPosition + new Vector3(0, spriteRenderer != null ? spriteRenderer.size.y / 2f : 0, 0));
        Vector3 bodyLocalPosition = MonoSingleton<SceneManager>.Instance.hpBox.transform.InverseTransformPoint(position);
        obj.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(bodyLocalPosition.x + UnityEngine.Random.Range(-20f, 20f), bodyLocalPosition.y + UnityEngine.Random.Range(-20f, 20f),0);
        obj.GetComponent<HudText>().SetHudText(value.Counting(), crit);
    }
    /// <summary>
    /// Position in the scene's local space, or zero when there is no role; LoopHP treats zero as
    /// the cue to collapse the bar.
    /// </summary>
    public Vector3 effectPoint {
        get {
            if (role == null) {
                return Vector3.zero;
            }
            Vector3 position = transform.parent.TransformPoint(transform.localPosition);
            return MonoSingleton<SceneManager>.Instance.scene.transform.InverseTransformPoint(position);
        }
    }
    
    bool m_IsDestroy = false;
    private void OnDestroy() {
        m_IsDestroy = true;
        DestroyHP();
    }
    /// <summary>
    /// Hides the object and clears buffs; while isDead stays true the role getter skips lookups.
    /// Refresh undoes this.
    /// </summary>
    public void Dead() {
        isDead = true;
        gameObject.SetActive(false);
        buffController.Clear(false);
        DestroyHP();
    }

    public bool isDead = false;
    public string deadCode;
    BuffController m_buffController;
    public BuffController buffController {
        get {
            if (m_buffController == null) {
                m_buffController = new BuffController(this);
            }
            return m_buffController;
        }
    }
    bool m_OpenHP = false;
    public bool openHP {
        set {
            m_OpenHP = value;
            if (!m_OpenHP) {
                DestroyHP();
            } else {
                InitHP();
            }
        }
        get {
            return m_OpenHP;
        }
    }
    public Color hpColor;
    GameObject m_hpImage;
    GameObject m_shield;
    RectTransform m_hpRectTransform;

    /// <summary>
    /// Each part is created only when missing, so repeated calls reuse them; the bar's starting
    /// width is recorded as its full width.
    /// </summary>
    void InitHP() {
        if (m_hpImage == null) {
            m_hpImage = ObjectProp.Instantiate("Stage/Role/Monster/HP", MonoSingleton<SceneManager>.Instance.hpImgBox, "");
            m_hpImage.GetComponent<Image>().color = hpColor;
            m_hpRectTransform = m_hpImage.GetComponent<RectTransform>();
            hpImageWidth = m_hpRectTransform.sizeDelta.x;
            UpdateHP();
        }
        if (m_shield == null) {
            m_shield = Effect.CreateEffect("Effect/Buff/Loop/Shield/Shield", gameObject);
        }
    }

    float hpImageWidth;
    /// <summary>
    /// Resets the bar to its recorded full width as it goes back to the pool; the shield effect is
    /// left in place.
    /// </summary>
    void DestroyHP() {
        if (!m_hpImage) return;
        ObjectProp.DestroyToPools(m_hpImage.gameObject);
        m_hpRectTransform.SizeDeltaX(hpImageWidth);
        m_hpImage = null;
    }
    /// <summary>
    /// Keeps the bar above the sprite each fighting frame, hidden whenever the blood bar setting is
    /// off.
    /// </summary>
    void LoopHP() {
        if(m_OpenHP == false) {
            return;
        }
        if(!m_hpImage) {
            return;
        }
        if (MonoSingleton<SetupManager>.Instance.isOpenBloodbar == false) {
            m_hpImage.gameObject.SetActive(false);
            return;
        } else {
            m_hpImage.gameObject.SetActive(true);
        }
        if (effectPoint == Vector3.zero) {
            m_hpRectTransform.SizeDeltaX(0); //太远了
        }
        Vector3 position = transform.parent.TransformPoint(transform.localPosition + new Vector3(0, spriteRenderer != null ? spriteRenderer.size.y / 2f : 0, 0));
        Vector3 bodyLocalPosition = MonoSingleton<SceneManager>.Instance.hpBox.transform.InverseTransformPoint(position);
        m_hpImage.transform.localPosition = new Vector3(bodyLocalPosition.x, bodyLocalPosition.y, 0);
    }

    /// <summary>
    /// Called from the hp setter and InitHP, so shield visibility here follows hp changes and bar
    /// creation, not shield additions.
    /// </summary>
    void UpdateHP() {
        if (m_OpenHP == false) {
            return;
        }
        if (!m_hpImage) {
            return;
        }
        if (!m_shield) {
            return;
        }
        m_shield.gameObject.SetActive(shieldDataList.Count > 0);
        if (MonoSingleton<SetupManager>.Instance.isOpenBloodbar == false) {
            m_hpImage.gameObject.SetActive(false);
            return;
        } else {
            m_hpImage.gameObject.SetActive(true);
        }
        // At or above full hp the width is 0, so the bar shows only once damaged; below it the
        // width is ratio × full width, so 40% hp on a 100-wide bar gives 40.
        var ratio = m_hp.Ratio(hpMax);
        if (ratio >=1) {
            m_hpRectTransform.SizeDeltaX(0);
        } else {
            m_hpRectTransform.SizeDeltaX(ratio * hpImageWidth);
        }
        LoopHP();

    }
}
