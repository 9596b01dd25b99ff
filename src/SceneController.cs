/*
 * Spawns and tracks the monsters of a mission scene. InitScene must run first. It reads the
 * mission's skill list, fills the five monster id pools, works out level-scaled attack, HP and
 * experience for each id, and then calls the overridable Init. While canAddMonster is set, Update
 * spawns a batch at a jittered interval. Each pick comes from the attacker, elite, rare or common
 * pool by chance, and the number of live monsters is capped by monsterCount. Spawned monsters get
 * handlers that remove them from monsterList when they die and count kills. StartTime runs a
 * countdown that ticks once per second, reports each value through the scene, and raises onTimeUp
 * and then onComplete when it reaches zero.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SceneController : MonoBehaviour
{
    /// <summary>
    ///     场景对像
    /// </summary>
    private Scene m_Scene;

    /// <summary>
    ///     击杀计数
    /// </summary>
    public int killCount;
    /// <summary>
    ///     boss id列表
    /// </summary>
    protected string[] m_BossObjectList;

    /// <summary>
    ///     普通怪物
    /// </summary>
    protected string[] m_MonsterCommonList;

    /// <summary>
    ///     精英怪物
    /// </summary>
    protected string[] m_MonsterEliteList;

    /// <summary>
    ///     攻击怪物
    /// </summary>
    protected string[] m_MonsterAttackerList;

    /// <summary>
    ///     BUFF怪物
    /// </summary>
    protected string[] m_MonsterRareList;

    /// <summary>
    ///     怪物增加时间
    /// </summary>
    public float baseMonsterAddTime;

    /// <summary>
    ///     怪物增加时间倍率
    /// </summary>
    public float extraMonsterAddTimeRate;

    /// <summary>
    ///     怪物增加数量
    /// </summary>
    public int baseMonsterAddCount;

    /// <summary>
    ///     怪物增加数量倍率
    /// </summary>
    public float extraMonsterAddCounRate;

    /// <summary>
    /// Raised after onTimeUp when the mission time runs out.
    /// </summary>
    public SceneController.SceneControllerEvent onComplete { get; set; } = new SceneController.SceneControllerEvent();
    public SceneControllerEvent onTimeUp { get; set; } = new SceneControllerEvent();

    protected Scene scene
    {
        get
        {
            // Looked up once from the same GameObject and cached.
            if (m_Scene == null)
            {
                m_Scene = GetComponent<Scene>();
            }
            return m_Scene;
        }
    }
    /// <summary>
    ///     most monster count in map
    /// </summary>
    public int monsterCount = 50;

    /// <summary>
    ///     mission time
    /// </summary>
    public int baseMissionTime = 500;
    /// <summary>
    /// 最终怪物增加时间
    /// </summary>
    public float monsterAddTime
    {
        get
        {
            // The rate is additive on top of the base; a negative result becomes 0.1 seconds.
            float time = baseMonsterAddTime * (1 + extraMonsterAddTimeRate);
            return time < 0 ? 0.1f : time;
        }
    }
    /// <summary>
    /// 最终怪物添加数量
    /// </summary>
    public int monsterAddCount
    {
        get
        {
            // Truncated toward zero; base 3 with rate 0.5 gives 4.5 and so 4 per batch, and a rate
            // of -1 or less gives zero or less, so AddMonster adds nothing.
            return (int)(baseMonsterAddCount * (1 + extraMonsterAddCounRate));
        }
    }
    /// <summary>
    /// 每关任务时间倍率 （旧版）
    /// </summary>
    public int extraMissionTimeRate;
    /// <summary>
    /// 最终任务时间
    /// </summary>
    public int missionTime
    {
        get
        {
            // The rate is an integer, so each step adds one whole base time; 500 with rate 1 gives
            // 1000.
            return baseMissionTime * (1 + extraMissionTimeRate);
        }
    }
    /// <summary>
    /// 每关的怪物等级 （旧版）
    /// </summary>
    protected int m_Level;

    protected SkillController skillController;

    /// <summary>
    ///     任务数据信息
    /// </summary>
    public MissionData missionData;

    /// <summary>
    ///     怪物技能
    /// </summary>
    public string[] missionSkillList;

    /// <summary>
    ///     是否能添加怪物
    /// </summary>
    public bool canAddMonster;

    /// <summary>
    /// Time passed since the last batch; Update resets it after each batch.
    /// </summary>
    protected float m_AddMonsterTime;

    /// <summary>
    /// Seconds left, counted down by the mission time coroutine.
    /// </summary>
    public int currentMissionTime;

    /// <summary>
    /// Kept so that SceneCompleteHandle can stop the countdown.
    /// </summary>
    private Coroutine m_MissionTimeCoroutine;

    /// <summary>
    /// Computed stats for each monster id; the first result stored for an id is the one that is
    /// kept.
    /// </summary>
    protected Dictionary<string, BattleMonsterData> battleMonsterDataList = new Dictionary<string, BattleMonsterData>();

    protected List<string> monsterSkillList = new List<string>();

    protected List<string> sceneSkillList = new List<string>();

    /// <summary>
    /// Area in which monsters are placed by RoleFactory and by RandomBottom.
    /// </summary>
    protected RectTransform m_MonsterRange { get { return scene.monsterRange; } }
    protected RectTransform m_BossRange { get { return scene.bossRange; } }

    /// <summary>
    /// 场景怪物信息列表
    /// </summary>
    public List<Role> monsterList = new List<Role>();

    public SceneControllerMonsterEvent onAddMonster { get; set; } = new SceneControllerMonsterEvent();

    public SceneControllerMonsterEvent onAddBoss { get; set; } = new SceneControllerMonsterEvent();

    public SceneControllerBossEvent onBossDead { get; set; } = new SceneControllerBossEvent();

    /// <summary>
    /// init mission
    /// </summary>
    /// <param name="data">monster data list</param>
    /// <param name="missionData">mission data</param>
    public void InitScene(SceneMonsterData data, MissionData missionData)
    {
        // The skill string is split on semicolons. Skills whose model index is 1 go to the scene's
        // own SkillController, which Update ticks; skills with index 0 are given to each monster
        // spawned in batches.
        missionSkillList = missionData.monsterSkill.Split(new char[] { ';' });
        skillController = new SkillController(null);
        foreach (string skillId in missionSkillList)
        {
            SkillModel model = SkillManager.CreateSkill(skillId, 1);
            if (model.index == 1)
            {
                skillController.AddSkill(skillId, 1);
            }
        }
        // A missing pool becomes an empty array, so later code can index and concatenate the pools
        // without null checks.
        m_MonsterCommonList = data.common ?? new string[0];
        m_MonsterAttackerList = data.attacker ?? new string[0];
        m_MonsterEliteList = data.elite ?? new string[0];
        m_MonsterRareList = data.rare ?? new string[0];
        m_BossObjectList = (data.boss) ?? new string[0];
        if (m_MonsterAttackerList == null)
        {
            m_MonsterAttackerList = new string[0];
        }
        // Only the base values come from the mission; the extra rates are left as they are.
        baseMonsterAddTime = missionData.monsterAddTime;
        baseMonsterAddCount = missionData.monsterAddCount;
        this.missionData = missionData;

        // init
        m_Level = missionData.level;
        // Works out stats for every id in all five pools and skips empty ids. m_Level and
        // missionData must already be set, because CreateBattleMonsterData reads them.
        foreach (string id in m_MonsterCommonList.Concat(m_MonsterAttackerList).Concat(m_MonsterEliteList).Concat(m_MonsterRareList).Concat(m_BossObjectList).ToArray())
        {
            if (id != "")
            {
                CreateBattleMonsterData(id);
            }
        }
        // Subclasses get control only after pools, stats and skills are ready.
        Init();
    }

    private void OnDestroy()
    {
        if (skillController != null)
        {
            // Stops the scene-level skill controller when this object is destroyed.
            skillController.enabled = false;
        }
    }
    protected BattleMonsterData CreateBattleMonsterData(string id)
    {
        BattleMonsterData data = new BattleMonsterData();
        MonsterModel model = MonsterManager.CreateMonsterModel(id);
        // Every monster type shares this attack value; only HP and experience differ by type
        // below.
        data.attack = BigIntegerUtils.Exponential(m_Level, missionData.monsterBaseAttack, missionData.monsterGrowthAttack).M(model.attack).M(missionData.difficultyAttack);
        BigInteger monsterBaseHp = BigIntegerUtils.Exponential(m_Level, missionData.monsterBaseHp, missionData.monsterGrowthHp);
        // The mission's base experience is multiplied by data.exp before being passed with the
        // level and growth value.
        BigInteger monsterBaseExp = BigIntegerUtils.Exponential(m_Level, missionData.monsterBaseExp * (BigInteger)missionData.data.exp, missionData.monsterGrowthExp);
        if (model.monsterType == MonsterType.COMMON)
        {
            // Common monsters add level times 10 to the base HP before scaling and get the level
            // added to their experience; at level 5 that is 50 more HP before scaling and 5 more
            // experience.
            data.maxHp = (monsterBaseHp + m_Level * 10).M(model.maxHP).M(missionData.difficultyHP);
            data.provideExp = monsterBaseExp + m_Level;
        }
        else if (model.monsterType == MonsterType.BOSS)
        {
            // Bosses also scale HP by bossExtraHp and experience by bossExtraExp.
            data.maxHp = (monsterBaseHp + m_Level * 10).M(model.maxHP).M(missionData.bossExtraHp).M(missionData.difficultyHP);
            data.provideExp = monsterBaseExp.M(missionData.bossExtraExp) + m_Level;
           
        }
        else
        {
            // Any type other than COMMON and BOSS scales HP by bossExtraHp and experience by
            // eliteExtraExp.
            data.maxHp = (monsterBaseHp + m_Level * 10).M(model.maxHP).M(missionData.bossExtraHp).M(missionData.difficultyHP);
            data.provideExp = monsterBaseExp.M(missionData.eliteExtraExp) + m_Level;
        }
        // An id that is already stored keeps its first stats, but the freshly computed data is
        // still returned.
        if (!battleMonsterDataList.ContainsKey(id))
        {
            battleMonsterDataList.Add(id, data);
        }
        return data;
    }

    protected virtual void Init()
    {
    }

    /// <summary>
    /// add monster
    /// </summary>
    protected void AddMonster()
    {
        // monsterAddCount is read on every loop test, and the batch stops early once monsterList
        // reaches monsterCount, which counts every listed monster.
        for (int i = 0; i < monsterAddCount; i++)
        {
            if (monsterList.Count >= monsterCount)
            {
                return;
            }
            string id = "";
            float time = 0;
            // The pools are tried in the order attacker, elite, rare, each with its own
            // Random.value roll, so a later pool gets a chance only when the earlier rolls fail.
            // With both pools filled, attackerRate 0.2 and eliteRate 0.5 give elites about 0.8 ×
            // 0.5 = 0.4 of the picks.
            if (m_MonsterAttackerList != null && m_MonsterAttackerList.Length > 0 && Random.value <= missionData.attackerRate && m_MonsterAttackerList != null)
            {
                id = m_MonsterAttackerList[Random.Range(0, m_MonsterAttackerList.Length)];
            }
            else if (m_MonsterEliteList != null && m_MonsterEliteList.Length > 0 && Random.value <= missionData.eliteRate && m_MonsterEliteList != null)
            {
                id = m_MonsterEliteList[Random.Range(0, m_MonsterEliteList.Length)];
            }
            else if (m_MonsterRareList != null && m_MonsterRareList.Length > 0 && Random.value <= missionData.rateRate && m_MonsterRareList != null)
            {
                id = m_MonsterRareList[Random.Range(0, m_MonsterRareList.Length)];
                // Rare monsters get a leaveTime of 30, which CreateMonster passes to their move
                // controller.
                time = 30;
            }
            else if (m_MonsterCommonList != null && m_MonsterCommonList.Length > 0)
            {
                // This branch runs only when the common pool has entries, so a common id is taken
                // first; the later fallbacks run only if that id is empty.
                id = "";
                if (m_MonsterCommonList != null && m_MonsterCommonList.Length > 0)
                {
                    id = m_MonsterCommonList[Random.Range(0, m_MonsterCommonList.Length)];
                }
                if (id == "" && m_MonsterAttackerList != null && m_MonsterAttackerList.Length > 0)
                {
                    id = m_MonsterAttackerList[Random.Range(0, m_MonsterAttackerList.Length)];
                }
                if (id == "" && m_MonsterEliteList != null && m_MonsterEliteList.Length > 0)
                {
                    id = m_MonsterEliteList[Random.Range(0, m_MonsterEliteList.Length)];
                }
                if (id == "" && m_MonsterRareList != null && m_MonsterRareList.Length > 0)
                {
                    id = m_MonsterRareList[Random.Range(0, m_MonsterRareList.Length)];
                }
            }
            // An empty id still uses up one pass of the loop.
            if (id != "")
            {
                // CreateMonster returns null once the scene is complete, and the slot is then
                // skipped.
                Monster monster = CreateMonster(id, time);
                //刷怪时死亡失败。
                if (monster == null)
                {
                    continue;
                }
                // Mission skills with model index 0 go to each monster spawned in a batch.
                foreach (string skillId in missionSkillList)
                {
                    SkillModel model = SkillManager.CreateSkill(skillId, 1);
                    if (model.index == 0)
                    {
                        monster.skillController.AddSkill(skillId, 1);
                    }
                }
                // The monster joins the list, goes through the subclass hook, and only then starts
                // fighting.
                monsterList.Add(monster);
                CreateMonsterHandle(monster);
                monster.Fight(true);
            }
        }
    }

    /// <summary>
    /// add monster
    /// </summary>
    /// <param name="id">monster id</param>
    /// <param name="point">monster show point</param>
    public Monster AddMonster(string id,Vector3 point,bool summoning = false)
    {
        // Unlike a batch spawn, this path ignores the monsterCount cap, adds no mission skills,
        // does not call CreateMonsterHandle or Fight(true), and places the monster at the given
        // point.
        Monster monster = CreateMonster(id);
        if(monster==null)
        {
            return null;
        }
        monster.summoning = summoning;
        monster.gameObject.transform.localPosition = point;
        //怪物会掉落边界检测
        if (point.x < scene.monsterRange.rect.min.x)
        {
            point.x = scene.monsterRange.rect.min.x - 10;
        }
        if (point.x > scene.monsterRange.rect.max.x)
        {
            point.x = scene.monsterRange.rect.max.x + 10;
        }
        monsterList.Add(monster);
        return monster;
    }
    /// <summary>
    /// 怪物死亡事件
    /// </summary>
    /// <param name="data"></param>
    protected virtual void OnMonsterDeadHandle(HurtData data)
    {
        // The kill handler runs first, so the monster is unhooked and out of monsterList before
        // scene listeners hear of the death; summoned monsters do not add to killCount.
        OnMonsterKillHandle(data.sufferBody.role);
        scene.onMonsterDead.Invoke(data);
        if (!(data.sufferBody.role as Monster).summoning)
        {
            killCount++;
        }
    }
    /// <summary>
    /// 怪物伤害事件
    /// </summary>
    /// <param name="d"></param>
    protected virtual void OnMonsterHurtHandle(HurtData d)
    {
        scene.onMonsterHurt.Invoke(d);
    }

    /// <summary>
    /// 怪物伤害事件（伤害显示后再触发）
    /// </summary>
    /// <param name="d"></param>
    protected virtual void OnMonsterHurtFinishHandle(HurtData d)
    {
        scene.onMonsterFinishHurt.Invoke(d);
    }

    /// <summary>
    /// 怪物杀死事件
    /// </summary>
    /// <param name="g"></param>
    protected virtual void OnMonsterKillHandle(GameProp g)
    {
        Monster d = g as Monster;
        // Detaches the handlers added in CreateMonster and then removes the monster from
        // monsterList.
        d.onDeadSelf.RemoveListener(OnMonsterDeadHandle);
        d.onDestroy.RemoveListener(OnMonsterKillHandle);
        d.onHurtSelf.RemoveListener(OnMonsterHurtHandle);
        d.onHurtFinishSelf.RemoveListener(OnMonsterHurtFinishHandle);
        monsterList.Remove(d);
    }

    protected virtual void CreateMonsterHandle(Monster m)
    {
    }

    /// <summary>
    /// random locationg
    /// </summary>
    /// <param name="t"></param>
    public void RandomBottom(Transform t)
    {
        // The x is random across the monster range, y is the range's bottom edge, and z is a
        // random value from 0 to 1.
        float bottomY = Random.Range(m_MonsterRange.rect.min.x, m_MonsterRange.rect.max.x);
        t.localPosition = new Vector3(bottomY, m_MonsterRange.rect.min.y, Random.value);
    }


    /// <summary>
    /// Creates one monster with cached or newly computed stats and this controller's handlers
    /// attached. It is left at Fight(false), and the batch path turns fighting on later.
    /// </summary>
    protected Monster CreateMonster(string id, float leaveTime = 0)
    {
        //当场景结束时取消创建
        if (scene.isSceneComplete)
        {
            return null;
        }
        BattleMonsterData data;
        if (battleMonsterDataList.ContainsKey(id))
        {
            data = battleMonsterDataList[id];
        }
        else
        {
            data = CreateBattleMonsterData(id);
        }
        // RoleFactory is given the monster range as the place for the new monster.
        Monster monster = RoleFactory.GetMonster(id, m_MonsterRange) as Monster;
        monster.provideExp = data.provideExp;
        monster.property.attack.bigBasics = data.attack;
        monster.property.maxHP.bigBasics = data.maxHp;
        monster.level = m_Level;
        monster.onDeadSelf.AddListener(OnMonsterDeadHandle);
        monster.onHurtSelf.AddListener(OnMonsterHurtHandle);
        monster.onHurtFinishSelf.AddListener(OnMonsterHurtFinishHandle);
        (monster.moveController as MonsterMoveController).leaveTime = leaveTime;
        monster.animeImage.Run(AnimeRunType.UP);
        monster.Fight(false);
        Debug.Log(monster.mainBody.hpMax.Counting() + "    " + monster.property.attack.bigValue.Counting());
        return monster;
    }

    /// <summary>
    /// kill and clear all monsters
    /// </summary>
    protected void RemoveMonster()
    {
        // Every listed monster is killed, and the list is then replaced by a new empty one.
        foreach(Role m in monsterList)
        {
            m.Kill(0);
        }
        monsterList = new List<Role>();
    }

    private void Update()
    {
        if (canAddMonster)
        {
            m_AddMonsterTime += Time.deltaTime;
            // The due time is drawn again every frame between monsterAddTime and 0.2 seconds
            // later; 2 gives 2.0 to 2.2 seconds.
            if (m_AddMonsterTime >= Random.Range(monsterAddTime, monsterAddTime + 0.2f))
            {
                AddMonster();
                m_AddMonsterTime = 0;
                // With Constant.noMonster set, spawning stops after the first batch.
                if (Constant.noMonster)
                {
                    canAddMonster = false;
                }
            }
        }
        if (skillController != null)
        {
            // Ticks the scene-level skills set up in InitScene.
            skillController.Update();
        }
    }

    public List<Role> roleList { get { return monsterList; } }

    public void StartTime(int value)
    {
        currentMissionTime = value;
        // Calling this again starts a second countdown, and only the newest one is kept for
        // SceneCompleteHandle to stop.
        m_MissionTimeCoroutine = StartCoroutine(StartMissionTimeHandle());
    }

    protected IEnumerator StartMissionTimeHandle()
    {
        // The time-over handler runs once, when the count first reaches zero or below, and then
        // the loop ends.
        while (currentMissionTime >= 0)
        {
            // StartTime(3) reports 2, then 1, and at 0 runs the time-over handler and reports 0.
            yield return new WaitForSeconds(1);
            currentMissionTime -= 1;
            if (currentMissionTime <= 0)
            {
                MissionTimeOverHandle();
                scene.onMissionTime.Invoke(currentMissionTime);
                yield break;
            }
            // Listeners get each value as it counts down.
            scene.onMissionTime.Invoke(currentMissionTime);
        }
    }

    protected virtual void SceneCompleteHandle()
    {
        // Stops the countdown so no time-up event fires after the scene is complete.
        if (m_MissionTimeCoroutine != null)
        {
            StopCoroutine(m_MissionTimeCoroutine);
            m_MissionTimeCoroutine = null;
        }
    }

    public virtual void AutoAddMonster()
    {

    }

    protected virtual void MissionTimeOverHandle()
    {
        // onTimeUp is raised before onComplete.
        onTimeUp.Invoke();
        onComplete.Invoke();
    }

    /// <summary>
    /// Event with no payload for time-up and completion.
    /// </summary>
    public class SceneControllerEvent : UnityEvent
    {

    }
    /// <summary>
    /// Carries a monster that was added.
    /// </summary>
    public class SceneControllerMonsterEvent : UnityEvent<Monster>
    {
    }

    /// <summary>
    /// Carries the HurtData of a boss death.
    /// </summary>
    public class SceneControllerBossEvent : UnityEvent<HurtData>
    {
    }
}
