using System;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;
using Vector3 = UnityEngine.Vector3;

/// <summary>
/// Base of every skill (Skill_* classes, created by SkillManager by reflection).
/// K(key) holds the skill's values as PropertyVOs; PropertyHandle recomputes them from level and
/// may change the role's stats (SetRoleProperty), the host skill of a unit (SetAttachSkillProperty)
/// or other held skills (SetSkillProperty). Every such change is undone before PropertyHandle runs
/// again and when the skill is removed. While the skill sits in a SkillController the hooks below
/// are raised from the role's, the mission's and the player's events.
/// </summary>
public class Skill : SkillModel
{
    #region 静态
    public static string Name { get { return ""; } }
    public const string K_Cooldown = "Cooldown";
    public const string K_ExpendMp = "ExpendMp";
    /// <summary>
    /// Chance that a hit of the role's attack raises OnAttackHit.
    /// </summary>
    public const string K_AttackHitPR = "AttackHitPR";
    /// <summary>
    /// Chance that an attack of the role raises OnAttackBefore.
    /// </summary>
    public const string K_AttackBeforePR = "AttackBeforePR";
    public const string K_MonsterDeadPR = "MonsterDeadPR";
    public const string K_BallDeadPR = "BallDeadPR";

    /// <summary>
    /// Effect urls, as Skill.Effect and as Effect inside skills.
    /// </summary>
    public class Effect : global::Effect { }

    public static string L(string key, params object[] args) { return Extension.L(key, args); }
    public static string T(object v) { return Extension.T(v); }
    public static string P(float v, float m = 100) { return Extension.P(v, m); }
    public string SN(object v) { return Extension.SN(v); }
    public static string U(string tip) { return Extension.U(tip); }
    public string N(string name) { return Extension.N(name); }
    public static bool R(float chance) { return Extension.R(chance); }
    public string S(string key) { return SN(K(key).value); }
    public string SP(string key) { return SN(P(K(key).value)); }
    #endregion

    #region 基础
    public string uniqueID;
    public SkillEffectorManager SE { get; private set; }
    public Role role;
    public SkillController skillController;
    /// <summary>
    /// The skill a unit skill is attached to.
    /// </summary>
    public Skill attachSkill;
    public List<Skill> unitSkillList = new List<Skill>();
    public bool isActive;
    public bool isLock;
    public int unlockLevel;
    public bool disposable;
    public int task;
    public string effectURL = "";
    public class SkillEvent : UnityEvent { }
    /// <summary>
    /// A use of the skill has run its course.
    /// </summary>
    public SkillEvent onEnd { get; set; } = new SkillEvent();

    public Skill()
    {
        id = GetType().Name.Replace("Skill_", "");
        uniqueID = NumberUtils.GetGuid();
        SE = new SkillEffectorManager(this);
        m_OnChangeUpdate = v => UpdateLevel();
    }

    public Player player { get { return Singleton<PlayerManager>.Instance.player; } }
    public List<Pet> petList { get { return Singleton<PlayerManager>.Instance.petList; } }
    public MissionManager mission { get { return MonoSingleton<MissionManager>.Instance; } }
    public Scene scene { get { return mission.currentScene; } }
    public RectTransform skillRect { get { return MonoSingleton<SceneManager>.Instance.scene; } }
    public List<Body> bodyList { get { return mission.currentMission != null ? mission.currentMission.bodyList : new List<Body>(); } }

    public virtual int physical { get; set; }
    public virtual int fire { get; set; }
    public virtual int ice { get; set; }
    public virtual int thunder { get; set; }
    public virtual int dark { get; set; }
    public virtual int light { get; set; }
    public HurtElement hurtElement { get { return new HurtElement(physical, fire, ice, thunder, dark, light); } }
    #endregion

    #region 等级与经验
    protected int m_levelOriginal = 1;
    /// <summary>
    /// The skill's own level; setting it recomputes the skill.
    /// </summary>
    public int levelOriginal
    {
        get { return m_levelOriginal; }
        set { m_levelOriginal = value; UpdateLevel(); }
    }
    /// <summary>
    /// The own level plus the extra levels that equipment and runes put on the role's model.
    /// </summary>
    public virtual int level
    {
        get
        {
            int extra = 0;
            if (role != null && role.model != null) role.model.skillExtra.TryGetValue(id ?? "", out extra);
            return m_levelOriginal + extra;
        }
    }
    public bool isLevelMax { get { return m_levelOriginal >= maxLevel; } }

    public BigInteger exp;
    /// <summary>
    /// 100 per level; the player's cardSkillExpReduce lowers it for the player's skills.
    /// </summary>
    BigInteger NeedExp(int l)
    {
        float rate = 1 + (role is Player ? (role as Player).property.cardSkillExpReduce.value : 0);
        return new BigInteger(100 * l * Mathf.Max(rate, 0.1f));
    }
    public BigInteger needExp { get { return NeedExp(m_levelOriginal); } }
    public float expRate { get { return BigIntegerUtils.Ratio(exp, needExp); } }
    /// <summary>
    /// All exp spent on the levels below plus the current exp.
    /// </summary>
    public BigInteger cumulationExp
    {
        get
        {
            BigInteger value = exp;
            for (int i = 1; i < m_levelOriginal; i++)
            {
                value += NeedExp(i);
            }
            return value;
        }
    }
    /// <summary>
    /// Exp this skill gives when consumed: its cumulated exp plus one level-1 step; pet skills
    /// give more with the player's petSkillExpAddRate.
    /// </summary>
    public BigInteger provideExp
    {
        get
        {
            BigInteger value = cumulationExp + NeedExp(1);
            if (id.Contains("P") && player != null)
            {
                value = value.M(1 + player.property.petSkillExpAddRate.value);
            }
            return value;
        }
    }
    /// <summary>
    /// Levels up while the exp covers the next level, up to maxLevel; every gain is reported, so it is saved.
    /// </summary>
    public void AddExp(BigInteger value)
    {
        exp += value;
        int l = m_levelOriginal;
        while (l < maxLevel && exp >= NeedExp(l))
        {
            exp -= NeedExp(l);
            l++;
        }
        if (l != m_levelOriginal) levelOriginal = l;
        if (skillController != null) skillController.onUpdate.Invoke(id);
    }
    /// <summary>
    /// Price to take the skill, lowered by the player's cardGoldReduce.
    /// </summary>
    public int gold { get { return (int)(grade * m_levelOriginal * 100 * (1 - (player != null ? player.property.cardGoldReduce.value : 0))); } }
    public float recastGold { get { return gold * 0.5f; } }
    #endregion

    #region 提示
    public string name { get { return SkillManager.GetSkillName(id); } }
    public string fullName { get { return SkillManager.GetSkillFullName(id); } }
    public virtual string valueTips { get { return ""; } }
    public virtual string simpleTips { get { return valueTips; } }
    public string fullValueTips { get { return attachValueTips == "" ? valueTips : valueTips + "\n" + attachValueTips; } }
    public string levelTips { get { return "Lv." + level + (maxLevel != int.MaxValue ? "/" + maxLevel : ""); } }
    public string cooldownTip { get { return "冷却时间" + T(cooldown) + "秒"; } }
    /// <summary>
    /// Tips of the unit skills attached to this skill, one per line.
    /// </summary>
    public string attachValueTips
    {
        get
        {
            List<string> list = new List<string>();
            foreach (Skill unit in unitSkillList)
            {
                list.Add(unit.valueTips);
            }
            return string.Join("\n", list);
        }
    }
    #endregion

    #region 属性
    Dictionary<string, PropertyVO> m_K = new Dictionary<string, PropertyVO>();
    /// <summary>
    /// The value named key, created (reading 0) on first use; its level follows the skill level.
    /// </summary>
    public PropertyVO K(string key)
    {
        PropertyVO vo;
        if (!m_K.TryGetValue(key, out vo))
        {
            vo = new PropertyVO();
            vo.id = key;
            vo.level = Math.Max(1, level);
            m_K.Add(key, vo);
        }
        return vo;
    }

    /// <summary>
    /// Undo of every change applied to another PropertyVO, by change key; a change set again under
    /// the same key replaces the old one.
    /// </summary>
    Dictionary<string, Action> m_Undo = new Dictionary<string, Action>();
    /// <summary>
    /// Skills whose values were changed, recomputed once this skill is done.
    /// </summary>
    HashSet<Skill> m_Targets = new HashSet<Skill>();
    SkillController m_ChangeController;
    UnityAction<string> m_OnChangeUpdate;

    void Undo(string key)
    {
        Action undo;
        if (m_Undo.TryGetValue(key, out undo))
        {
            m_Undo.Remove(key);
            undo();
        }
    }

    void Apply(string key, Skill target, PropertyVO vo, float v, bool rate)
    {
        Undo(key);
        if (vo == null) return;
        vo.Change("skill", v, rate, true);
        if (target != null) m_Targets.Add(target);
        m_Undo[key] = () => { vo.Change("skill", v, rate, false); if (target != null) m_Targets.Add(target); };
    }

    PropertyVO RoleProperty(string key)
    {
        return role.property.GetType().GetField(key)?.GetValue(role.property) as PropertyVO;
    }

    /// <summary>
    /// Sets K(key) and adds its value to the role's stat of that name (rate: as a rate).
    /// </summary>
    public void SetRoleProperty(string key, float v, bool rate = false)
    {
        K(key).baseValue = v;
        if (role != null) Apply("role^" + rate + "^" + key, null, RoleProperty(key), K(key).value, rate);
    }

    public void SetRolePropertyBig(string key, BigInteger v)
    {
        K(key).bigBasics = v;
        if (role == null) return;
        Undo("big^" + key);
        PropertyVO vo = RoleProperty(key);
        if (vo == null) return;
        vo.ChangeBigSkill("bigSkill", v, true);
        m_Undo["big^" + key] = () => vo.ChangeBigSkill("bigSkill", v, false);
    }

    /// <summary>
    /// For unit skills: sets K(key) for the tip and adds v to K(key) of the host skill.
    /// </summary>
    public void SetAttachSkillProperty(string key, float v, bool rate = false)
    {
        K(key).baseValue = v;
        if (attachSkill != null) Apply("attach^" + rate + "^" + key, attachSkill, attachSkill.K(key), v, rate);
    }

    /// <summary>
    /// Sets K(key) and adds its value to K(key) of every skill with that id the role holds (or,
    /// without a role, this skill's controller holds).
    /// </summary>
    public void SetSkillProperty(string skillId, string key, float v, bool rate = false)
    {
        K(key).baseValue = v;
        if (skillController == null) return;
        foreach (Skill s in role != null ? role.GetSkill(skillId) : skillController.GetSkills(skillId))
        {
            if (s != this) Apply("skill^" + s.uniqueID + "^" + rate + "^" + key, s, s.K(key), K(key).value, rate);
        }
    }

    /// <summary>
    /// SetSkillProperty is applied again whenever the skills of c change.
    /// </summary>
    public void UpdateSkillChange(SkillController c)
    {
        if (skillController == null || c == null || c == m_ChangeController) return;
        if (m_ChangeController != null) m_ChangeController.onUpdate.RemoveListener(m_OnChangeUpdate);
        m_ChangeController = c;
        c.onUpdate.AddListener(m_OnChangeUpdate);
    }

    void RemoveChange()
    {
        foreach (Action undo in new List<Action>(m_Undo.Values))
        {
            undo();
        }
        m_Undo.Clear();
    }

    void RefreshTargets()
    {
        Skill[] targets = new Skill[m_Targets.Count];
        m_Targets.CopyTo(targets);
        m_Targets.Clear();
        foreach (Skill s in targets)
        {
            if (s != this) s.UpdateLevel();
        }
    }

    /// <summary>
    /// Recomputes the skill for its current level: undoes its changes, runs PropertyHandle,
    /// UpdateEffector and UsePropertyHandle, then recomputes the skills it changed.
    /// </summary>
    public void UpdateLevel()
    {
        RemoveChange();
        foreach (PropertyVO vo in m_K.Values)
        {
            vo.level = Math.Max(1, level);
        }
        PropertyHandle();
        UpdateEffector();
        UsePropertyHandle();
        RefreshTargets();
    }

    /// <summary>
    /// Attaches one random unit skill from unitStorehouse, at a random level up to this skill's
    /// level, in place of the units attached before.
    /// </summary>
    public void RecastUnitSkill()
    {
        foreach (Skill unit in unitSkillList)
        {
            if (unit.skillController != null) unit.RemoveFromController();
            unit.RemoveChange();
            unit.attachSkill = null;
        }
        unitSkillList.Clear();
        List<string> list = unitStorehouse;
        if (list.Count > 0)
        {
            Skill unit = SkillManager.CreateSkill(list[UnityEngine.Random.Range(0, list.Count)], 1);
            unit.attachSkill = this;
            unit.levelOriginal = Mathf.Min(UnityEngine.Random.Range(1, m_levelOriginal + 1), unit.maxLevel);
            unitSkillList.Add(unit);
            if (skillController != null) unit.AddToController(skillController);
        }
        UpdateLevel();
    }

    protected virtual List<string> unitStorehouse { get { return new List<string>(); } }
    protected virtual void PropertyHandle() { }
    protected virtual void UpdateEffector() { }
    protected virtual void UsePropertyHandle() { }
    #endregion

    #region 控制器
    bool m_Enabled = true;
    bool m_Waked;
    float m_AutoUseTime;
    /// <summary>
    /// A disabled skill keeps its values but raises no hook and does not tick.
    /// </summary>
    public bool enabled
    {
        get { return m_Enabled; }
        set
        {
            if (m_Enabled == value) return;
            m_Enabled = value;
            m_Waked = false;
            m_AutoUseTime = 0;
            foreach (Skill unit in unitSkillList)
            {
                unit.enabled = value;
            }
            if (!value) OnDisable();
        }
    }

    /// <summary>
    /// A hook with a chance key (K_AttackHitPR, ...) is raised on a successful roll; a skill that
    /// never set the key gets every event.
    /// </summary>
    bool PR(string key)
    {
        PropertyVO vo;
        return !m_K.TryGetValue(key, out vo) || vo.value.R();
    }

    List<Action> m_Unhook = new List<Action>();
    void Hook(UnityEvent e, UnityAction a)
    {
        UnityAction f = () => { if (m_Enabled) a(); };
        e.AddListener(f);
        m_Unhook.Add(() => e.RemoveListener(f));
    }
    void Hook<T0>(UnityEvent<T0> e, UnityAction<T0> a)
    {
        UnityAction<T0> f = v => { if (m_Enabled) a(v); };
        e.AddListener(f);
        m_Unhook.Add(() => e.RemoveListener(f));
    }
    void Hook<T0, T1>(UnityEvent<T0, T1> e, UnityAction<T0, T1> a)
    {
        UnityAction<T0, T1> f = (v0, v1) => { if (m_Enabled) a(v0, v1); };
        e.AddListener(f);
        m_Unhook.Add(() => e.RemoveListener(f));
    }

    /// <summary>
    /// Called by SkillController.AddSkill: takes the controller's role and switch, applies the
    /// values, wires the hooks and runs Init.
    /// </summary>
    public void AddToController(SkillController c)
    {
        skillController = c;
        role = c.role;
        m_Enabled = c.enabledSkill;
        UpdateLevel();
        if (role != null)
        {
            Hook(role.onHurtEnemy, OnHurtEnemy);
            Hook(role.onKillEnemy, OnKillEnemy);
            Hook(role.onCritBeforeEnemy, OnCritBeforeEnemy);
            Hook(role.onDeadSelf, d => OnDeadSelf());
            Hook(role.onHurtSelf, OnHurtSelf);
            Hook(role.onDyingSelf, OnDyingSelf);
            Hook(role.onDodgeSelf, OnDodgeSelf);
            Hook(role.onInjuredSelf, OnInjuredSelf);
            Hook(role.onPerfectBlockSelf, OnPerfectBlockSelf);
            Hook(role.onTriggerEnter, OnTriggerEnterSelf);
            Hook(role.onFight, () => { if (role.isFight) OnIntoFight(); else OnOutFight(); });
            if (role.mainBody != null) Hook(role.mainBody.onHurtShield, OnHurtShield);
            if (role.attackController != null)
            {
                Hook(role.attackController.onAttackBefore, () => { if (PR(K_AttackBeforePR)) OnAttackBefore(); });
                Hook(role.attackController.onHitAfter, d => { if (PR(K_AttackHitPR)) OnAttackHit(d); });
                Hook(role.attackController.onBallDead, b => { if (PR(K_BallDeadPR)) OnBallDead(b); });
            }
            // onUse of the buff owner's controller: this role gave a buff.
            if (role.buffController != null) Hook(role.buffController.onUse, b =>
            {
                if (b.HasEffect(Buff.T(BuffEffectType.Burning))) OnUseBuffBurning(b);
                if (b.HasEffect(Buff.T(BuffEffectType.Froze))) OnUseBuffFrozen(b);
                if (b.HasEffect(Buff.T(BuffEffectType.Palsy))) OnUseBuffPalsy(b);
                if (b.HasEffect(Buff.T(BuffEffectType.Stun))) OnUseBuffStun(b);
                if (b.HasEffect(typeof(DefenseBuffEffect))) OnUseBuffDefense(b);
            });
            if (role.equipController != null) Hook(role.equipController.onDress, OnDressEquip);
        }
        Hook(mission.onMonsterDead, d => { if (PR(K_MonsterDeadPR)) OnMonsterDead(d); });
        Hook(mission.onPetHurt, OnHurtPet);
        Hook(mission.onPetDying, OnDyingPet);
        Hook(mission.onSceneStart, OnSceneStart);
        // Effects removed from monsters and burns of this role hurting them.
        Hook(mission.onMonsterAdd, m =>
        {
            int first = m_Unhook.Count;
            Hook(m.buffController.onRemoveEffect, (t, bc) =>
            {
                if (t == BuffEffectType.Froze) OnRemoveBuffFrozen(bc);
                if (t == BuffEffectType.Burning) OnRemoveBuffBurning(bc);
                if (t == BuffEffectType.Frost) OnRemoveBuffFrost(bc);
                if (t == BuffEffectType.Palsy) OnRemoveBuffPalsy(bc);
                if (t == BuffEffectType.Stun) OnRemoveBuffStun(bc);
            });
            Hook(m.buffController.onHurt, (b, count) =>
            {
                if (b.ownRole == role && b.HasEffect(Buff.T(BuffEffectType.Burning))) OnBurnBuffHurt(b, count);
            });
            // The hooks on the monster end when it leaves the mission: dying, going back to the
            // pool and the scene's destruction all disable it.
            UnityAction<GameProp> leave = null;
            m_Unhook.Add(() => m.onDisable.RemoveListener(leave));
            List<Action> unhooks = m_Unhook.GetRange(first, m_Unhook.Count - first);
            leave = g => unhooks.ForEach(unhook => { unhook(); m_Unhook.Remove(unhook); });
            m.onDisable.AddListener(leave);
        });
        // A monster's skills lose their hooks when it leaves the mission, which disables it too.
        if (role is Monster)
        {
            UnityAction<GameProp> leave = g => Unhook();
            role.onDisable.AddListener(leave);
            m_Unhook.Add(() => c.role.onDisable.RemoveListener(leave));
        }
        PlayerManager pm = Singleton<PlayerManager>.Instance;
        Hook(pm.onUpdateArtifactSkill, OnSkillArtifactUpdate);
        Hook(pm.onUpdateArrowSkill, v => OnPlayerArrowLeveUp());
        Init();
        // Unit skills act with the host's role and get its events too.
        foreach (Skill unit in unitSkillList)
        {
            unit.AddToController(c);
        }
    }

    /// <summary>
    /// Called by SkillController.RemoveSkill: disables the skill and destroys it.
    /// </summary>
    public void RemoveFromController()
    {
        foreach (Skill unit in unitSkillList)
        {
            unit.RemoveFromController();
        }
        enabled = false;
        Destroy();
        skillController = null;
        role = null;
    }

    public virtual void Init() { }

    void Unhook()
    {
        foreach (Action unhook in m_Unhook)
        {
            unhook();
        }
        m_Unhook.Clear();
    }

    /// <summary>
    /// Unhooks the listeners and undoes every change the skill made.
    /// </summary>
    public virtual void Destroy()
    {
        Unhook();
        if (m_ChangeController != null) m_ChangeController.onUpdate.RemoveListener(m_OnChangeUpdate);
        m_ChangeController = null;
        if (m_ChannelTime > 0)
        {
            m_ChannelTime = 0;
            role.RemoveLimit(RoleLimitType.Channel);
        }
        SE.Destroy();
        RemoveChange();
        RefreshTargets();
    }
    #endregion

    #region 使用
    public bool autoUse;
    /// <summary>
    /// Seconds after the skill is switched on before the first automatic use.
    /// </summary>
    public float autoUseDelayTime;
    /// <summary>
    /// Used automatically once each time the skill is switched on, not again after cooldowns.
    /// </summary>
    public bool autoUseWake;

    public float cooldown
    {
        get
        {
            float value = K(K_Cooldown).value;
            return role != null ? value * (1 - role.property.reducesCooldown.value) : value;
        }
    }
    public float expendMp
    {
        get
        {
            float value = K(K_ExpendMp).value;
            return role != null ? value * (1 - role.property.reducesMPConsume.value) : value;
        }
    }
    /// <summary>
    /// Seconds since the skill started cooling; it is ready again when this reaches cooldown.
    /// </summary>
    public float cooling;
    bool m_IsCooling;
    public bool isCooling
    {
        get { return m_IsCooling; }
        set { m_IsCooling = value; cooling = 0; }
    }

    /// <summary>
    /// Uses the skill unless its controller is switched off, it is cooling or the role lacks the
    /// mana; the mana is paid and the cooldown starts before UseHandle.
    /// </summary>
    public void Use()
    {
        if (skillController != null && !skillController.enabled) return;
        if (isCooling)
        {
            if (skillController != null) skillController.onCooling.Invoke(this);
            return;
        }
        float mp = expendMp;
        if (role != null && mp > 0)
        {
            if (role.mp < mp)
            {
                if (skillController != null) skillController.onNoMp.Invoke(this);
                return;
            }
            role.mpController.Use(mp);
        }
        if (cooldown > 0) isCooling = true;
        UseHandle();
        if (skillController != null) skillController.onUse.Invoke(this);
    }

    protected virtual void UseHandle() { }

    /// <summary>
    /// Per-frame tick from the controller: cooldown, then (while enabled) effectors, cycle,
    /// channel, Loop and automatic use.
    /// </summary>
    public void Update()
    {
        float dt = Time.deltaTime;
        if (m_IsCooling)
        {
            cooling += dt;
            if (cooling >= cooldown) isCooling = false;
        }
        if (!m_Enabled) return;
        SE.Update();
        CycleUpdate(dt);
        if (m_ChannelTime > 0)
        {
            m_ChannelTime -= dt;
            if (m_ChannelHandle != null && m_ChannelInterval > 0)
            {
                m_ChannelCurrentTime += dt;
                if (m_ChannelCurrentTime >= m_ChannelInterval)
                {
                    m_ChannelCurrentTime = 0;
                    m_ChannelHandle();
                }
            }
            if (m_ChannelTime <= 0)
            {
                role.RemoveLimit(RoleLimitType.Channel);
                if (m_ChannelComplete != null) m_ChannelComplete();
            }
        }
        Loop();
        if (autoUse && m_Enabled && !isCooling && (role == null || role.mp >= expendMp))
        {
            if (autoUseWake)
            {
                if (!m_Waked)
                {
                    m_Waked = true;
                    Use();
                }
            }
            else
            {
                m_AutoUseTime += dt;
                if (m_AutoUseTime >= autoUseDelayTime) Use();
            }
        }
    }

    protected virtual void Loop() { }

    #region 循环
    protected bool isCycleLoop;
    protected float cycleTime;
    /// <summary>
    /// -1 loops until isCycleLoop is cleared.
    /// </summary>
    protected int cycleCount = -1;
    /// <summary>
    /// The first loop waits up to this many seconds more, at random.
    /// </summary>
    protected float cycleOffsetMaxTime;
    bool m_CycleStarted;
    int m_CycleCurrentCount;
    float m_CycleCurrentTime;

    void CycleUpdate(float dt)
    {
        if (!isCycleLoop)
        {
            m_CycleStarted = false;
            return;
        }
        if (!m_CycleStarted)
        {
            m_CycleStarted = true;
            m_CycleCurrentCount = 0;
            m_CycleCurrentTime = -UnityEngine.Random.Range(0f, cycleOffsetMaxTime);
        }
        m_CycleCurrentTime += dt;
        if (m_CycleCurrentTime >= cycleTime)
        {
            m_CycleCurrentTime = 0;
            CycleLoop();
            if (cycleCount != -1 && ++m_CycleCurrentCount >= cycleCount)
            {
                isCycleLoop = false;
            }
        }
    }

    protected virtual void CycleLoop() { }
    #endregion

    #region 引导
    float m_ChannelTime;
    float m_ChannelInterval;
    float m_ChannelCurrentTime;
    Action m_ChannelComplete;
    Action m_ChannelHandle;

    /// <summary>
    /// Holds the role still (Channel limit) for time seconds, runs handle every interval seconds
    /// meanwhile and complete at the end.
    /// </summary>
    public void Channel(float time, Action complete, float interval = 0, Action handle = null)
    {
        if (m_ChannelTime <= 0) role.AddLimit(RoleLimitType.Channel);
        m_ChannelTime = time;
        m_ChannelComplete = complete;
        m_ChannelInterval = interval;
        m_ChannelHandle = handle;
        m_ChannelCurrentTime = 0;
    }
    #endregion
    #endregion

    #region 伤害
    /// <summary>
    /// The role's attack times rate.
    /// </summary>
    public BigInteger AttackRate(float rate)
    {
        return BigIntegerUtils.Multiply(role.property.attack.bigValue, rate);
    }

    public HurtData Hurt(Body b, float rate, float cc = 0, float cd = 0, HurtElement elements = null)
    {
        return Hurt(b, AttackRate(rate), cc, cd, elements);
    }

    /// <summary>
    /// Hurts b by atk with this skill as the source; the element defaults to the skill's.
    /// </summary>
    public HurtData Hurt(Body b, BigInteger atk, float cc = 0, float cd = 0, HurtElement elements = null)
    {
        return b.Hurt(HurtData.Create(true, atk, cc, cd, elements ?? hurtElement, this, role));
    }

    public List<HurtData> Hurt(List<Body> bodys, float rate, float cc = 0, float cd = 0, HurtElement elements = null)
    {
        List<HurtData> list = new List<HurtData>();
        foreach (Body b in bodys.ToArray())
        {
            list.Add(Hurt(b, rate, cc, cd, elements));
        }
        return list;
    }

    /// <summary>
    /// Hurts every body of layerMask within radius of point.
    /// </summary>
    public List<HurtData> Hurt(Vector3 point, float radius, int layerMask, float rate, float cc = 0, float cd = 0)
    {
        return Hurt(GetOverlapCircleBody(point, radius, layerMask), rate, cc, cd);
    }

    public HurtData Treatment(Body b, float rate, float cc = 0, float cd = 0)
    {
        return Treatment(b, AttackRate(rate), cc, cd);
    }

    public HurtData Treatment(Body b, BigInteger value, float cc = 0, float cd = 0)
    {
        return b.Treatment(value, cc, cd, this, role);
    }

    /// <summary>
    /// Living bodies of layerMask within radius of point.
    /// </summary>
    public List<Body> GetOverlapCircleBody(Vector3 point, float radius, int layerMask)
    {
        List<Body> list = new List<Body>();
        foreach (Collider2D c in Physics2D.OverlapCircleAll(point, radius, layerMask))
        {
            Body b = c.GetComponent<Body>();
            if (b != null && !b.isDead && !list.Contains(b)) list.Add(b);
        }
        return list;
    }

    /// <summary>
    /// True when go is on one of the role's enemy layers.
    /// </summary>
    public bool IsAttackLayer(GameObject go)
    {
        return (role.enemy & (1 << go.layer)) != 0;
    }

    /// <summary>
    /// Builds an effect prefab in the scene's effect box (see SkillEffector.CreateEffect).
    /// </summary>
    public GameProp CreateEffect(string url, Vector3 point, float destroyTime = -1, UnityAction<GameProp, Collider2D> triggerFun = null)
    {
        GameObject eff = ObjectProp.Instantiate(url, MonoSingleton<SceneManager>.Instance.effectBox, "");
        GameProp p = eff.AddComponent<GameProp>();
        if (triggerFun != null)
        {
            p.onTriggerEnter.AddListener(triggerFun);
        }
        if (destroyTime > 0)
        {
            UnityEngine.Object.Destroy(p.gameObject, destroyTime);
        }
        eff.transform.localPosition = point;
        return p;
    }
    #endregion

    #region 事件
    protected virtual void OnIntoFight() { }
    protected virtual void OnOutFight() { }
    protected virtual void OnDisable() { }
    protected virtual void OnAttackBefore() { }
    protected virtual void OnAttackHit(HurtData data) { }
    protected virtual void OnBallDead(BaseBall ball) { }
    protected virtual void OnHurtEnemy(HurtData data) { }
    protected virtual void OnKillEnemy(HurtData data) { }
    protected virtual void OnCritBeforeEnemy(HurtData data) { }
    protected virtual void OnHurtSelf(HurtData data) { }
    protected virtual void OnInjuredSelf(HurtData data) { }
    /// <summary>
    /// The role is about to die; setting data.attack to 0 spares it.
    /// </summary>
    protected virtual void OnDyingSelf(HurtData data) { }
    protected virtual void OnDeadSelf() { }
    protected virtual void OnDodgeSelf(HurtData data) { }
    protected virtual void OnPerfectBlockSelf(HurtData data) { }
    protected virtual void OnHurtShield(HurtData data) { }
    protected virtual void OnTriggerEnterSelf(GameProp prop, Collider2D collider) { }
    protected virtual void OnMonsterDead(HurtData data) { }
    protected virtual void OnHurtPet(HurtData data) { }
    protected virtual void OnDyingPet(HurtData data) { }
    protected virtual void OnSceneStart() { }
    protected virtual void OnDressEquip(Equip equip) { }
    protected virtual void OnUseBuffBurning(Buff buff) { }
    protected virtual void OnUseBuffFrozen(Buff buff) { }
    protected virtual void OnUseBuffPalsy(Buff buff) { }
    protected virtual void OnUseBuffStun(Buff buff) { }
    protected virtual void OnUseBuffDefense(Buff buff) { }
    protected virtual void OnBurnBuffHurt(Buff buff, int count) { }
    protected virtual void OnRemoveBuffFrozen(BuffController bc) { }
    protected virtual void OnRemoveBuffBurning(BuffController bc) { }
    protected virtual void OnRemoveBuffFrost(BuffController bc) { }
    protected virtual void OnRemoveBuffPalsy(BuffController bc) { }
    protected virtual void OnRemoveBuffStun(BuffController bc) { }
    protected virtual void OnSkillArtifactUpdate(string code) { }
    protected virtual void OnPlayerArrowLeveUp() { }
    #endregion
}
