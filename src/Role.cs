/*
 * Runs a game role at runtime. Init binds a BaseRoleModel, creates the per-role controllers and
 * wires up the child Body components; FixedUpdate then ticks those controllers on each physics
 * step, so Init must run first. UpdateLimit switches the move, attack and skill controllers on or
 * off by reading two counters per RoleLimitType: limits that disable actions and immunities that
 * override them. Damage, block and death events from each body are relayed as role-level events,
 * and the main body's death calls Dead, which sends the object back to the pool. Experience and
 * level are kept here too, with thresholds supplied by the model.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;

public class Role : GameProp, IExperience, ILimit {

    public class RoleEvent : UnityEvent {
    }
    public class RoleBodyEvent : UnityEvent<HurtData> {
    }

    public bool isDead = false;
    public bool isCorpse = false;
    public BaseRoleModel model;
    public string modelName;
    public MpController mpController;
    public SkillController skillController;
    public SkillController skillEquipController;
    public EquipController equipController;
    public RoleEvent onFight { get; set; } = new RoleEvent();
    public RoleEvent onLevelChange { get; set; } = new RoleEvent();
    public RoleEvent onExpChange { get; set; } = new RoleEvent();
    public RoleEvent onCure { get; set; } = new RoleEvent();
    public RoleEvent onBeAttack { get; set; } = new RoleEvent();
    public RoleEvent onSkillUpdate { get; set; } = new RoleEvent();
    public RoleEvent onDead { get; set; } = new RoleEvent();
    public RoleBodyEvent onHurtEnemy { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onKillEnemy { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onCritBeforeEnemy { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onCritAfterEnemy { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onDeadSelf { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onHurtSelf { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onDyingSelf { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onDodgeSelf { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onHurtFinishSelf { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onInjuredSelf { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onBlockSelf { get; set; } = new RoleBodyEvent();
    public RoleBodyEvent onPerfectBlockSelf { get; set; } = new RoleBodyEvent();
    /// <summary>
    /// True while at least one Dying limit is held; the lookup needs limitList to have been filled
    /// by Init.
    /// </summary>
    public bool isDying {
        get { return limitList[RoleLimitType.Dying] > 0; }
    }
    public virtual int ally {
        get;
    }
    public virtual int enemy {
        get;
    }
    public bool isFight { get; private set; }
    public MoveController moveController;
    public AttackController attackController;
    public Vector3 attackPoint;
    public BuffController buffController;
    public bool canBeAttacked;
    public Property property = new Property();
    /// <summary>
    /// Counts per RoleLimitType, all starting at zero. Each AddLimit raises a count by one and each
    /// RemoveLimit lowers it, so overlapping sources stack.
    /// </summary>
    private Dictionary<RoleLimitType, int> limitList;
    /// <summary>
    /// Taken by reference from the model in Init, so immunity changes write into the model's own
    /// dictionary until Reborn replaces it with a fresh one.
    /// </summary>
    private Dictionary<RoleLimitType, int> immuneList;

    /// <summary>
    /// OnFight updates the controllers before listeners are notified; leaving a fight then clears
    /// buffs on the role and on each body.
    /// </summary>
    public void Fight(bool value) {
        isFight = value;
        OnFight();
        onFight.Invoke();

        if (!value) {
            ClearBuff();
        }
    }

    protected virtual void OnFight() {
        skillController.enabledSkill = isFight;
        if (moveController != null) {
            moveController.UpdateMove();
        }
        AttackControllerEnabled(isFight);
    }

    /// <summary>
    /// Bodies are wired before the controllers are created. OnFight and UpdateLimit run last
    /// because both act on the controllers made just above.
    /// </summary>
    public virtual void Init(BaseRoleModel data) {
        model = data;
        data.role = this;
        property = data.property;
        modelName = data.name;
        immuneList = data.immuneList;
        limitList = RoleLimit.C();
        needExp = model.GetNeedExp(level);
        canGetExp = true;
        isDead = false;
        isCorpse = false;

        // InitBody returns early when bodyList already has entries, so on a reused object the
        // bodies and their event relays are set up only once.
        InitBody();

        mpController = new MpController(this);
        skillController = new SkillController(this);
        skillEquipController = new SkillController(this);
        buffController = new BuffController(this);
        equipController = new EquipController(this);

        // Clearing first stops a repeated Init from leaving old controllers in the list that
        // GetSkill and GetSkillController search.
        skillControllerList.Clear();
        skillControllerList.Add(skillController);
        skillControllerList.Add(skillEquipController);

        OnFight();
        UpdateLimit();

    }

    /// <summary>
    /// Gathers matches from the normal controller and then the equipment controller; returns an
    /// empty list, not null, when nothing matches.
    /// </summary>
    public List<Skill> GetSkill(string id) {
        List<Skill> skills = new List<Skill>();
        foreach (SkillController controller in skillControllerList) {
            skills.AddRange(controller.GetSkills(id));
        }
        return skills;
    }

    /// <summary>
    /// Returns the first controller holding a skill with this id, checking the normal one before
    /// the equipment one, or null when neither has it.
    /// </summary>
    public SkillController GetSkillController(string id) {

        foreach (SkillController controller in skillControllerList) {
            if (controller.GetSkills(id).Count > 0) return controller;
        }
        return null;

    }

    /// <summary>
    /// Resets both limits and immunities to fresh zeroed dictionaries, whereas Init takes
    /// immunities from the model. UpdateLimit is not called, so the controllers keep their current
    /// enabled flags.
    /// </summary>
    public void Reborn() {
        ClearBuff();
        limitList = RoleLimit.C();
        immuneList = RoleLimit.C();
        foreach (var item in bodyList) {
            item.Refresh();
        }
    }

    public string modelId { get { return model.id; } }

    public string modelResourcesId { get { return model.resourcesId; } }

    public int grade { get { return model.grade; } }

    /// <summary>
    /// Equipment skills tick before normal skills, followed by MP, equipment and buffs; the move
    /// and attack controllers are optional and are skipped when absent.
    /// </summary>
    protected override void FixedUpdate() {
        skillEquipController.Update();
        skillController.Update();
        mpController.Update();
        equipController.Update();
        buffController.Update();
        if (moveController != null) moveController.Update();
        if (attackController != null) attackController.Update();
    }

    public float mp {
        get {
            return mpController.mp;
        }
    }

    public float mpMax {
        get {
            return mpController.mpMax;
        }
    }

    /// <summary>
    /// Immunities stack the same way limits do, and UpdateLimit reapplies the controller states
    /// straight away.
    /// </summary>
    public void AddImmune(RoleLimitType value) {
        immuneList[value] += 1;
        UpdateLimit();
    }

    public bool HasImmune(RoleLimitType value) {
        return immuneList[value] != 0;
    }

    /// <summary>
    /// With all set, the count drops straight to zero; otherwise it drops by one but never below
    /// zero.
    /// </summary>
    public void RemoveImmune(RoleLimitType value, bool all = false) {
        if (all) {
            immuneList[value] = 0;
        } else if (immuneList[value] != 0) {
            immuneList[value] -= 1;
        }
        UpdateLimit();
    }

    public void AddLimit(RoleLimitType value) {
        limitList[value] += 1;
        UpdateLimit();
    }

    public bool HasLimit(RoleLimitType value) {
        return limitList[value] != 0;
    }

    /// <summary>
    /// Follows the same counting rule as RemoveImmune.
    /// </summary>
    public void RemoveLimit(RoleLimitType value, bool all = false) {
        if (all) {
            limitList[value] = 0;
        } else if (limitList[value] != 0) {
            limitList[value] -= 1;
        }
        UpdateLimit();
    }

    /// <summary>
    /// Enables every controller and resumes the animation, then disables whatever active limits
    /// forbid, then re-enables whatever immunities allow, so the result depends only on the current
    /// counts. An Irresistible immunity returns after the first step and leaves everything enabled.
    /// For example, with one Move limit and one Move immunity, movement is disabled and then
    /// enabled again.
    /// </summary>
    public void UpdateLimit() {
        foreach (var item in bodyList) {
            item.invincibility = limitList[RoleLimitType.Invincibility] > 0;
        }
        MoveControllerEnabled(true);
        AttackControllerEnabled(true);
        SkillControllerEnabled(true);
        animeImage.Play();
        if (immuneList[RoleLimitType.Irresistible] > 0) {
            return;
        }

        // Dying or Suspended blocks movement, attack and skills together.
        if (limitList[RoleLimitType.Dying] > 0 || limitList[RoleLimitType.Suspended] > 0) {
            MoveControllerEnabled(false);
            AttackControllerEnabled(false);
            SkillControllerEnabled(false);
        }

        // Channel stops movement and attack and pauses the animation, but leaves skills enabled.
        if (limitList[RoleLimitType.Channel] > 0) {
            MoveControllerEnabled(false);
            AttackControllerEnabled(false);
            animeImage.Pause();
        }

        if (limitList[RoleLimitType.Move] > 0) {
            MoveControllerEnabled(false);
        }

        // An Attacking limit blocks only movement, not attack.
        if (limitList[RoleLimitType.Attacking] > 0) {
            MoveControllerEnabled(false);
        }

        if (limitList[RoleLimitType.Attack] > 0) {
            AttackControllerEnabled(false);
        }

        if (limitList[RoleLimitType.Skill] > 0) {
            SkillControllerEnabled(false);
        }

        // Either immunity restores attack even under Dying, Suspended or Channel, because this
        // check runs after those.
        if (immuneList[RoleLimitType.Attacking] > 0 || immuneList[RoleLimitType.Attack] > 0) {
            AttackControllerEnabled(true);
        }

        if (immuneList[RoleLimitType.Move] > 0) {
            MoveControllerEnabled(true);
        }

        if (immuneList[RoleLimitType.Skill] > 0) {
            SkillControllerEnabled(true);
        }
    }

    protected virtual void MoveControllerEnabled(bool value) {
        if (moveController != null) {
            moveController.enabled = value;
        }
    }

    protected virtual void AttackControllerEnabled(bool value) {
        if (attackController != null) {
            attackController.enabled = value;
        }
    }

    protected virtual void SkillControllerEnabled(bool value) {
        if (skillController != null) {
            skillController.enabled = value;
        }
        if (skillEquipController != null) skillEquipController.enabled = value;
    }

    /// <summary>
    /// Clears the role's own buffs, then those of each body that has a buff controller, passing
    /// false every time.
    /// </summary>
    public void ClearBuff() {
        buffController.Clear(false);
        foreach (var body in bodyList) {
            if (body.buffController != null) {
                body.buffController.Clear(false);
            }
        }
    }

    protected virtual void InitBody() {
        // Bodies assigned beforehand are kept as they are and get no role assignment or event
        // wiring here.
        if (bodyList.Length > 0) return;
        // Inactive children are included, and each body's active state is then reset to its
        // initShow flag.
        bodyList = GetComponentsInChildren<Body>(true);
        foreach (var item in bodyList) {
            item.gameObject.SetActive(item.initShow);
            item.role = this;
            // If several bodies are marked main, the last one found wins; if none is, mainBody
            // keeps its previous value.
            if (item.main) {
                mainBody = item;
            }
            item.onInjured.AddListener(delegate (HurtData data) { onInjuredSelf.Invoke(data); });
            item.onHurt.AddListener(delegate (HurtData data) { onHurtSelf.Invoke(data); });
            item.onHurtFinish.AddListener(delegate (HurtData data) { onHurtFinishSelf.Invoke(data); });
            item.onCure.AddListener(delegate (Body body) { onCure.Invoke(); });
            item.onPerfectBlock.AddListener(delegate (HurtData data) { onPerfectBlockSelf.Invoke(data); });
            item.onBlock.AddListener(delegate (HurtData data) { onBlockSelf.Invoke(data); });
            item.onDying.AddListener(delegate (HurtData data) { onDyingSelf.Invoke(data); });
            item.onDodge.AddListener(delegate (HurtData data) { onDodgeSelf.Invoke(data); });
            // Only the main body's death ends the role: deaths of other bodies are not relayed and
            // do not call Dead.
            item.onDead.AddListener(delegate (HurtData data) {
                if (data.sufferBody.main) {
                    onDeadSelf.Invoke(data);
                    Dead();
                }
            });
        }
    }

    private AnimeImage m_AnimeImage;
    public AnimeImage animeImage {
        get {
            // Unity reports a destroyed component as equal to null; in that case the id is logged
            // and the cached reference is returned without a new lookup.
            if (this == null) {
                Debug.Log(id);
                return m_AnimeImage;
            }
            if (m_AnimeImage == null && gameObject != null) {
                m_AnimeImage = gameObject.GetComponentInChildren<AnimeImage>();
            }
            return m_AnimeImage;
        }
    }

    protected int m_Level = 1;
    public virtual int level {
        get { return m_Level; }
        // Updates the model, refreshes each body and notifies listeners before needExp is
        // recomputed, then calls the LevelUp hook. onLevelChange listeners therefore still see the
        // old needExp.
        set {
            m_Level = value;
            model.level = value;
            foreach (var item in bodyList) {
                item.Refresh();
            }
            onLevelChange.Invoke();
            needExp = model.GetNeedExp(level);
            LevelUp();

        }
    }

    protected void ClearBody() {
    }

    /// <summary>
    /// Resets all limits without calling UpdateLimit and enables the move, attack and skill
    /// controllers directly. Only non-main bodies are told to die, because the main body's own
    /// death event is what calls this.
    /// </summary>
    public virtual void Dead() {

        limitList = RoleLimit.C();

        if (attackController.currentAttackRole) {
            attackController.currentAttackRole = null;
        }
        moveController.enabled = true;
        attackController.enabled = true;
        skillController.enabled = true;
        foreach (var body in bodyList) {
            if (body != mainBody) {
                body.Dead();
            }
        }
        ObjectProp.DestroyToPools(gameObject, 0);
        isDead = true;
        ClearBuff();

        onDead.Invoke();

    }

    public Vector3 point {
        get {
            Vector3 localPoint = transform.position;
            Vector3 point = transform.parent.InverseTransformPoint(localPoint);
            return point;
        }
    }

    /// <summary>
    /// Marks the role dead first, then kills every body that is not already dead, including the
    /// main one, before clearing buffs and passing the value to the base Kill.
    /// </summary>
    public override void Kill(float value = 0f) {
        isDead = true;
        foreach (var body in bodyList) {
            if (!body.isDead) {
                body.Dead();
            }
        }
        ClearBuff();
        base.Kill(value);
    }

    public bool canGetExp;

    /// <summary>
    /// Recomputed on each read as the needs for levels 0 up to level minus one plus the current
    /// exp; at level 3 that is GetNeedExp(0), (1) and (2) plus exp.
    /// </summary>
    public BigInteger cumulationExp {
        get {
            BigInteger value = 0;
            for (int i = 0; i < level; i++) {
                value += model.GetNeedExp(i);
            }
            value += exp;
            return value;
        }
    }

    protected BigInteger m_Exp = 0;
    public BigInteger exp {
        get { return m_Exp; }
        set {
            m_Exp = value;
            onExpChange.Invoke();
        }
    }

    public BigInteger needExp { get; set; } = 50;

    public virtual BigInteger provideExp { get; set; } = 50;

    /// <summary>
    /// Adds to exp, then levels up at most once per call. For example, at level 2 with a need of
    /// 100, exp 90 plus 30 gives 120, which becomes exp 20 at level 3; any surplus above the next
    /// need stays until a later call.
    /// </summary>
    public virtual void AddExp(BigInteger value) {
        exp += value;
        int expLevel = level;

        // This local shadows the needExp property, which is refreshed by the level setter instead.
        BigInteger needExp = model.GetNeedExp(expLevel);

        if (exp >= needExp) {
            // Writing m_Exp directly skips onExpChange, so listeners were told only of the value
            // before the subtraction.
            m_Exp -= needExp;
            expLevel += 1;
            needExp = model.GetNeedExp(expLevel);
        }
        if (expLevel > level) {
            // Goes through the setter, so the body refresh, events and LevelUp all run.
            level = expLevel;
        }
    }

    /// <summary>
    /// Called at the end of every level assignment, whatever the value assigned.
    /// </summary>
    protected virtual void LevelUp() {
    }
    public Body mainBody;
    public Body[] bodyList;

    /// <summary>
    /// Init fills this with the normal and the equipment skill controllers, in that order, which is
    /// the order the skill lookups search.
    /// </summary>
    protected List<SkillController> skillControllerList = new List<SkillController>();

}
