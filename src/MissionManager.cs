/*
 * Builds and tears down the main battle or farm scene and an optional secret scene, re-raises each
 * scene's events through its own UnityEvents, and drives the run through a chain of phases.
 * Phase_MissionStart turns map data into a phase and calls OpenMission, which destroys the old
 * scene, sets missionProgress and runs CreateMission to subscribe handlers and start the new scene
 * with difficulty data. A completed scene starts a one-second wait in Update, after which
 * MissionCompleteWaitHandle destroys it and raises onSceneOver and onMissionComplete. Difficulty
 * must be set before missionProgress is assigned or a mission is built, because both use
 * difficultyData. Static helpers read the current scene and PlayerManager lists to pick roles and
 * positions.
 */
using Assets.Scripts;
using Assets.Scripts.Data;
using Assets.Scripts.Data.Enums;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.DatabaseManagerScripts;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Single scene-side hub. Other components subscribe to its public events instead of to scene
/// objects, so their subscriptions survive each scene being destroyed and rebuilt.
/// </summary>
public class MissionManager : MonoSingleton<MissionManager>
{
    /// <summary>
    /// Each scene-level event passes the Scene it concerns, which is currentMission or
    /// currentSecretMission depending on the source.
    /// </summary>
    public class MissionManagerSceneEvent : UnityEvent<Scene> { };
    public class MissionManagerEvent : UnityEvent { };
    public class MissionManagerMonsterEvent : UnityEvent<Monster> { };
    /// <summary>
    /// The pet events and the monster hurt events both carry HurtData; only the handler wiring
    /// tells them apart.
    /// </summary>
    public class MissionManagerPetEvent : UnityEvent<HurtData> { };
    public class MissionManagerMonsterHurtEvent : UnityEvent<HurtData> { };
    public class MissionManagerBossHpEvent : UnityEvent<Body> { };

    /// <summary>
    /// Seconds that Update counts after MissionComplete before it calls MissionCompleteWaitHandle.
    /// </summary>
    private float m_MissionCompleteWaitTime = 1f;//从结算场景到系统弹出奖励的时间
    /// <summary>
    /// The scene events below are raised by the private handlers further down, each relaying one
    /// Scene event with the matching Scene as argument.
    /// </summary>
    public MissionManagerSceneEvent onCreateMission { get; set; } = new MissionManagerSceneEvent();
    public MissionManagerSceneEvent onMissionOverWait { get; set; } = new MissionManagerSceneEvent();
    public MissionManagerSceneEvent onMissionComplete { get; set; } = new MissionManagerSceneEvent();
    public MissionManagerSceneEvent onSecretMissionCreate { get; set; } = new MissionManagerSceneEvent();
    public MissionManagerSceneEvent onSecretMissionOver { get; set; } = new MissionManagerSceneEvent();
    public MissionManagerSceneEvent onSecretMissionLife { get; set; } = new MissionManagerSceneEvent();
    public MissionManagerSceneEvent onSecretMissionComplete { get; set; } = new MissionManagerSceneEvent();
    public MissionManagerSceneEvent onMissionOnFarm { get; set; } = new MissionManagerSceneEvent();
    public MissionManagerSceneEvent onMissionOnBattle { get; set; } = new MissionManagerSceneEvent();
    public MissionManagerSceneEvent onMissionFail { get; set; } = new MissionManagerSceneEvent();
    public MissionManagerSceneEvent onMissionTime { get; set; } = new MissionManagerSceneEvent();
    /// <summary>
    /// Events without a payload. Listeners read the current state from this singleton instead.
    /// </summary>
    public MissionManagerEvent onSceneOver { get; set; } = new MissionManagerEvent();
    public MissionManagerEvent onSceneStart { get; set; } = new MissionManagerEvent();
    public MissionManagerEvent onMissionProgressChange { get; set; } = new MissionManagerEvent();
    public MissionManagerEvent onDifficultyChange { get; set; } = new MissionManagerEvent();
    public MissionManagerEvent onAutoBattleChange { get; set; } = new MissionManagerEvent();
    /// <summary>
    /// onBossAdd and onMonsterAdd both pass the new Monster; either one also refreshes the
    /// settlement text settings.
    /// </summary>
    public MissionManagerMonsterEvent onMonsterAdd { get; set; } = new MissionManagerMonsterEvent();
    public MissionManagerMonsterEvent onBossAdd { get; set; } = new MissionManagerMonsterEvent();
    public MissionManagerPetEvent onPetDying { get; set; } = new MissionManagerPetEvent();
    public MissionManagerPetEvent onPetHurt { get; set; } = new MissionManagerPetEvent();
    public MissionManagerMonsterHurtEvent onMonsterHurt { get; set; } = new MissionManagerMonsterHurtEvent();
    public MissionManagerMonsterHurtEvent onMonsterFinishHurt { get; set; } = new MissionManagerMonsterHurtEvent();
    public MissionManagerMonsterHurtEvent onMonsterDead { get; set; } = new MissionManagerMonsterHurtEvent();
    public MissionManagerMonsterHurtEvent onBossDead { get; set; } = new MissionManagerMonsterHurtEvent();
    public MissionManagerBossHpEvent onBossHpChange { get; set; } = new MissionManagerBossHpEvent();

    /// <summary>
    /// 关卡(场景)进度【已完成的】
    /// </summary>
    public int sceneProgress { get; private set; } = 1;
    /// <summary>
    /// 最大关卡(场景)数量
    /// </summary>
    public int maxSceneCount { get; private set; } = 3;
    /// <summary>
    /// 当前关卡
    /// </summary>
    public Scene currentScene;
    /// <summary>
    /// 当前秘密关卡进度
    /// </summary>
    public int currentSecretSceneProgress { get; private set; } = 1;
    /// <summary>
    /// 已经解锁的秘境关卡中最大的那关
    /// </summary>
    public int unlockSecretSceneProgress { get; set; } = 1;
    /// <summary>
    /// 最大秘境关卡数量
    /// </summary>
    public int maxSecretSceneCount { get; private set; } = 10;
    /// <summary>
    /// 战斗结算等待
    /// </summary>
    private bool m_StartMissionCompleteWaitTime = false;
    /// <summary>
    /// 战斗结算等待
    /// </summary>
    private float m_CurrentMissionCompleteWaitTime = 0f;
    //Boss List
    private string[] bossList = { "1001", "1002", "1003", "1004" };
    /// <summary>
    /// 场景类型
    /// </summary>
    public SceneType sceneType;
    /// <summary>
    /// 场景等级
    /// </summary>
    public SceneLevel sceneLevel;
    /// <summary>
    /// 战斗结算文本动画
    /// </summary>
    public bool settlementTextEffect;
    /// <summary>
    /// 结算文本动画时常
    /// </summary>
    public float settlementTextTime = 0.1f;
    /// <summary>
    /// 奖池
    /// </summary>
    public int goldPool;
    /// <summary>
    /// 击杀数量
    /// </summary>
    public int killCount;
    /// <summary>
    /// The largest missionProgress seen at a completed mission. MissionCompleteWaitHandle raises it
    /// and nothing here lowers it.
    /// </summary>
    public int highestProgress;

    /// <summary>
    /// 自动战斗
    /// </summary>
    private bool m_autoBattle;
    /// <summary>
    /// 难度等级
    /// </summary>
    private int m_Difficulty;
    /// <summary>
    /// 副本场景
    /// </summary>
    private GameObject sceneSecretObject;
    /// <summary>
    /// 副本场景
    /// </summary>
    public Scene currentSecretMission { get; private set; }
    /// <summary>
    /// 难度数据
    /// </summary>
    public DifficultyData difficultyData { get; private set; }
    /// <summary>
    /// 章节
    /// </summary>
    [Min(1)]
    private int m_MissionProgress = 1;
    /// <summary>
    /// Every Prize created by AddPrize is added here, and IsPrizeOverlap checks each entry's
    /// anchored position.
    /// </summary>
    private List<Prize> _prizeList = new List<Prize>();
    /// <summary>
    /// 是否副本场景
    /// </summary>
    private bool isSecretScene = false;
    /// <summary>
    /// Start sets this to 4 again, so any value assigned before the component starts is
    /// overwritten.
    /// </summary>
    public int sceneMonsterType = 4;

    /// <summary>
    /// Returns the role's firing origin in the local space of the current scene's ballBox. A role
    /// whose attackPoint is nonzero gets it back unchanged.
    /// </summary>
    public static Vector3 GetShootPoint(Role role)
    {
        //如果攻击点为Zero 默认为自身位置
        if (role.attackPoint == Vector3.zero)
        {
            Vector3 currentPosition;
            // With no attack controller, or a controller without a shootPointRect, the role's own
            // transform is used as the origin.
            if (role.attackController == null || (role.attackController != null && !role.attackController.shootPointRect))
            {
                // parent.TransformPoint(localPosition) gives the world position of the transform,
                // so the role's transform needs a parent.
                currentPosition = role.transform.parent.TransformPoint(role.transform.localPosition);
            }
            else
            {
                Transform t = role.attackController.shootPointRect;
                // Checks the rect again and falls back to the role's transform, so a missing rect
                // never reaches TransformPoint.
                if (t)
                {
                    currentPosition = t.parent.TransformPoint(t.localPosition);
                }
                else
                {
                    currentPosition = role.transform.parent.TransformPoint(role.transform.localPosition);
                }
            }
            // The world point is converted into ballBox coordinates. While a secret scene is open,
            // currentScene is that scene, so its ballBox is used.
            return MonoSingleton<MissionManager>.Instance.currentScene.ballBox.transform.InverseTransformPoint(currentPosition);
        }
        return role.attackPoint;
    }
    /// <summary>
    /// Gathers roles whose Unity tag equals value, in this order: the player, then the monsters of
    /// currentMission, then the battle pets. Liveness is not filtered.
    /// </summary>
    public static List<Role> GetRoleList(string value)
    {
        var RoleList = new List<Role>();
        if (Singleton<PlayerManager>.Instance.player.tag == value)
        {
            RoleList.Add(Singleton<PlayerManager>.Instance.player);
        }
        // Reads currentMission, not currentScene, so during a secret scene the main mission's
        // monsters are scanned.
        foreach (var item in MonoSingleton<MissionManager>.Instance.currentMission.monsterList)
        {
            if (item.tag == value)
            {
                RoleList.Add(item);
            }
        }
        foreach (var item in Singleton<PlayerManager>.Instance.battlePetList)
        {
            if (item.tag == value)
            {
                RoleList.Add(item);
            }
        }

        return RoleList;
    }
    /// <summary>
    /// Finds the living enemy with the highest hpRatio. Ties keep the first found because the
    /// comparison is strict. For example, ratios 0.5, 0.8 and 0.8 return the second role. Returns
    /// null when no enemy is alive.
    /// </summary>
    public static Role GetMaximumHpEnemy()
    {
        var bodyList = GetAllSurvivalEnemy();
        Body maxHpBody = null;
        for (int i = 0; i < bodyList.Count; i++)
        {
            // Each entry is mapped to its role and compared by that role's mainBody, so any body
            // of a role stands for its main body.
            var role = bodyList[i].role;
            if (!role.isDead && !role.isDying)
            {
                if (maxHpBody == null)
                {
                    maxHpBody = role.mainBody;
                    continue;
                }
                if (role.mainBody.hpRatio > maxHpBody.hpRatio)
                {
                    maxHpBody = role.mainBody;
                }
            }
        }
        if (maxHpBody == null)
        {
            return null;
        }
        return maxHpBody.role;
    }
    /// <summary>
    /// Same scan as GetMaximumHpEnemy over allies, without the player, since hasPlayer defaults to
    /// false.
    /// </summary>
    public static Role GetMaximumHpAlly()
    {
        var bodyList = GetAllSurvivalAlly();
        Body maxHpBody = null;
        for (int i = 0; i < bodyList.Count; i++)
        {
            var role = bodyList[i].role;
            if (!role.isDead && !role.isDying)
            {
                if (maxHpBody == null)
                {
                    maxHpBody = role.mainBody;
                    continue;
                }
                if (role.mainBody.hpRatio > maxHpBody.hpRatio)
                {
                    maxHpBody = role.mainBody;
                }
            }
        }
        if (maxHpBody == null)
        {
            return null;
        }
        return maxHpBody.role;
    }
    /// <summary>
    /// Returns the living ally with the lowest hpRatio; with hasPlayer the player is a candidate
    /// too. Earlier entries win ties, and the result is null when no candidate is alive.
    /// </summary>
    public static Role GetMinimumHpAlly(bool hasPlayer = false)
    {
        var bodyList = GetAllSurvivalAlly(hasPlayer);
        Body minHpBody = null;
        for (int i = 0; i < bodyList.Count; i++)
        {
            var role = bodyList[i].role;
            // Needed even after GetAllSurvivalAlly's filter, because the player body is appended
            // there without a status check.
            if (!role.isDead && !role.isDying)
            {
                if (minHpBody == null)
                {
                    minHpBody = role.mainBody;
                    continue;
                }
                if (role.mainBody.hpRatio < minHpBody.hpRatio)
                {
                    minHpBody = role.mainBody;
                }
            }
        }
        if (minHpBody == null)
        {
            return null;
        }
        return minHpBody.role;
    }
    /// <summary>
    /// Main bodies of allies that are neither dead nor dying, with the player's main body appended
    /// last when hasPlayer is true.
    /// </summary>
    public static List<Body> GetAllSurvivalAlly(bool hasPlayer = false)
    {
        var list = new List<Body>();
        for (int i = 0; i < Singleton<PlayerManager>.Instance.allyList.Count; i++)
        {
            var role = Singleton<PlayerManager>.Instance.allyList[i];
            if (!role.isDead && !role.isDying)
            {
                list.Add(role.mainBody);
            }
        }
        if (hasPlayer)
        {
            list.Add(Singleton<PlayerManager>.Instance.player.mainBody);
        }
        return list;
    }
    /// <summary>
    /// Returns the scene's bodyList itself, unfiltered and not a copy. The callers above skip dead
    /// or dying roles, and changing the returned list changes the scene's list.
    /// </summary>
    public static List<Body> GetAllSurvivalEnemy()
    {
        return MonoSingleton<MissionManager>.Instance.currentScene.bodyList;
    }
    /// <summary>
    /// Returns PlayerManager's own list, not a copy.
    /// </summary>
    public static List<Pet> GetBattlePet()
    {
        return Singleton<PlayerManager>.Instance.battlePetList;
    }

    void Start()
    {
        sceneMonsterType = 4;
    }

    /// <summary>
    /// 通过gm打开采集界面
    /// </summary>
    public void IntoFarm()
    {
        // Reopens at the current progress as a COMMON farm. Assigning missionProgress again still
        // raises onMissionProgressChange and resyncs the difficulty level.
        OpenMission(missionProgress, SceneType.FARM);
    }
    /// <summary>
    /// Runs the post-completion delay. It does not advance while a secret scene is open, but the
    /// flag stays set, so counting resumes after CloseSecretMission clears isSecretScene.
    /// </summary>
    void Update()
    {
        //战斗结算等待
        if (m_StartMissionCompleteWaitTime && !isSecretScene)
        {
            // With frames of about 0.0167 s, the one-second wait ends after roughly 60 frames.
            m_CurrentMissionCompleteWaitTime += Time.deltaTime;
            if (m_CurrentMissionCompleteWaitTime >= m_MissionCompleteWaitTime)
            {
                // The flag and counter are reset before the handler runs, so the handler fires
                // once per MissionComplete.
                m_StartMissionCompleteWaitTime = false;
                m_CurrentMissionCompleteWaitTime = 0f;
                MissionCompleteWaitHandle();
            }
        }
    }

    /// <summary>
    /// 当前关卡
    /// </summary>
    public Scene currentMission { get; private set; }

    /// <summary>
    /// The order matters. Type and level are stored first because CreateMission reads them. The old
    /// scene is destroyed before the progress changes. The missionProgress setter updates
    /// difficultyData's level before CreateMission passes difficulty data to StartScene.
    /// </summary>
    public void OpenMission(int value, SceneType type = SceneType.BATTLE, SceneLevel level = SceneLevel.COMMON)
    {
        sceneType = type;
        sceneLevel = level;
        DestroyScene();
        missionProgress = value;
        CreateMission();
    }
    /// <summary>
    /// 开启新的副本关卡
    /// </summary>
    /// <param name="value"></param>
    public void OpenSecretMission(int value)
    {
        // Does not destroy the main mission. The secret scene is created next to it and only
        // currentScene switches.
        CreateSecretMission(value);
    }

    /// <summary>
    /// 隐藏销毁主线游戏场景和副本场景后更换背景
    /// </summary>
    public void DestroyScene()
    {
        // Removes every listener that CreateMission added, including the per-pet listeners. Any
        // listener added in one place must also be removed here, or old scenes keep calling back.
        if (currentMission)
        {
            currentMission.onSceneComplete.RemoveListener(MissionComplete);
            currentMission.onAddBoss.RemoveListener(OnBossAppearHandle);
            currentMission.onMonsterDead.RemoveListener(OnMonsterDeadHandle);
            currentMission.onMonsterHurt.RemoveListener(OnMonsterHurtHandle);
            currentMission.onMonsterFinishHurt.RemoveListener(OnMonsterHurtFinishHandle);
            currentMission.onBossLife.RemoveListener(BossHpChangeHandle);
            currentMission.onBossDead.RemoveListener(OnBossDeadHandle);
            currentMission.onMissionTime.RemoveListener(OnMissionTimeHandle);
            currentMission.onFarm.RemoveListener(OnFarmHandle);
            currentMission.onBattle.RemoveListener(OnBattleHandle);
            currentMission.onFail.RemoveListener(OnFailHandle);
            currentMission.onAddMonster.RemoveListener(AddMonsterHandle);
            // Pet listeners are removed from whichever pets are in battlePetList at this moment.
            foreach (var item in Singleton<PlayerManager>.Instance.battlePetList)
            {
                item.mainBody.onDying.RemoveListener(PetDyingHandle);
                item.mainBody.onHurt.RemoveListener(PetHurtHandle);
            }
            // Unity destroys the object at the end of the frame. currentScene keeps pointing at it
            // until CreateMission or CloseSecretMission reassigns it.
            MonoBehaviour.Destroy(currentMission.gameObject);
            currentMission = null;
        }
    }
    /// <summary>
    /// 创建新的关卡
    /// </summary>
    private void CreateMission()
    {
        // Resets the gold pool for every new mission.
        goldPool = 0;
        // The initial "0" is always replaced. BOSS draws one of four codes, because the integer
        // Random.Range excludes its upper bound and returns indices 0 to 3. BIGBOSS uses a fixed
        // code and every other level uses "1".
        string bossCode = "0";
        if (sceneLevel == SceneLevel.BOSS)
        {
            bossCode = bossList[UnityEngine.Random.Range(0, bossList.Length)];
        }
        else if (sceneLevel == SceneLevel.BIGBOSS)
        {
            bossCode = "2002";
        }
        else
        {
            bossCode = "1";
        }
        // sceneProgress is not changed after its initializer in this class, so the factory always
        // receives 1 for it.
        currentMission = MissionFactory.CreateScene(sceneProgress, missionProgress, bossCode, sceneType);
        // Subscriptions are made before StartScene, so events raised while the scene starts
        // already reach the handlers.
        currentMission.onSceneComplete.AddListener(MissionComplete);
        currentMission.onAddBoss.AddListener(OnBossAppearHandle);
        currentMission.onMonsterDead.AddListener(OnMonsterDeadHandle);
        currentMission.onMonsterHurt.AddListener(OnMonsterHurtHandle);
        currentMission.onMonsterFinishHurt.AddListener(OnMonsterHurtFinishHandle);
        currentMission.onBossLife.AddListener(BossHpChangeHandle);
        currentMission.onBossDead.AddListener(OnBossDeadHandle);
        currentMission.onMissionTime.AddListener(OnMissionTimeHandle);
        currentMission.onFarm.AddListener(OnFarmHandle);
        currentMission.onBattle.AddListener(OnBattleHandle);
        currentMission.onFail.AddListener(OnFailHandle);
        currentMission.onAddMonster.AddListener(AddMonsterHandle);
        if (sceneType == SceneType.FARM)
        {
            // Farm settings are base values plus the player's property bonuses, truncated to int
            // except the interval. For example, a surplus-time value of 5.7 gives StartTime(25),
            // and an interval bonus of 0.05 gives 0.15.
            currentMission.sceneController.StartTime(20 + (int)Singleton<PlayerManager>.Instance.player.property.exerciseSceneSurplusTime.value);
            currentMission.sceneController.monsterCount = 100 + (int)Singleton<PlayerManager>.Instance.player.property.exerciseSceneMaxMonsterCount.value;
            currentMission.sceneController.baseMonsterAddCount = 2 + (int)Singleton<PlayerManager>.Instance.player.property.exerciseSceneAddMonsterCount.value;
            currentMission.sceneController.baseMonsterAddTime = 0.1f + Singleton<PlayerManager>.Instance.player.property.exerciseSceneAddMonsterInterval.value;
        }
        // Each pet's main body relays dying and hurt into onPetDying and onPetHurt for as long as
        // this mission exists.
        foreach (var item in Singleton<PlayerManager>.Instance.battlePetList)
        {
            item.mainBody.onDying.AddListener(PetDyingHandle);
            item.mainBody.onHurt.AddListener(PetHurtHandle);
        }
        // onCreateMission fires while currentScene still refers to the previous scene.
        // currentScene is updated before onSceneStart.
        onCreateMission.Invoke(currentMission);
        currentScene = currentMission;
        onSceneStart.Invoke();
        // BATTLE picks boss data for BOSS and BIGBOSS, elite data for ELITE and normal mission
        // data otherwise. Every non-BATTLE type uses the farm data.
        if (sceneType == SceneType.BATTLE)
        {
            if (sceneLevel == SceneLevel.BOSS || sceneLevel == SceneLevel.BIGBOSS)
            {
                currentMission.StartScene(difficultyData.missionBossData);
            }
            else if (sceneLevel == SceneLevel.ELITE)
            {
                currentMission.StartScene(difficultyData.missionEliteData);
            }
            else
            {
                currentMission.StartScene(difficultyData.missionData);
            }
        }
        else
        {
            currentMission.StartScene(difficultyData.missionFarmData);
        }


    }

    /// <summary>
    /// Relays a new monster and recalculates the settlement text settings, since they depend on the
    /// monster count.
    /// </summary>
    private void AddMonsterHandle(Monster m)
    {
        onMonsterAdd.Invoke(m);
        UpdateSettlementText();
    }

    /// <summary>
    /// 更新结算文本
    /// </summary>
    private void UpdateSettlementText()
    {
        // Thresholds on the current scene's monster count. With 30 monsters the effect stays on
        // with time 0. With 75 it gets time 0.5. With 120 the second check overrides the first:
        // time 2 and the effect off.
        settlementTextEffect = true;
        settlementTextTime = 0f;
        if (currentScene.monsterList.Count >= 50)
        {
            settlementTextTime = 0.5f;
        }
        if (currentScene.monsterList.Count >= 100)
        {
            settlementTextTime = 2f;
            settlementTextEffect = false;
        }
    }

    private void PetHurtHandle(HurtData data)
    {
        onPetHurt.Invoke(data);
    }
    private void PetDyingHandle(HurtData data)
    {
        onPetDying.Invoke(data);
    }
    /// <summary>
    /// The kill count is copied now, because the scene and its controller are destroyed when the
    /// wait ends.
    /// </summary>
    private void MissionComplete()
    {
        killCount = currentMission.sceneController.killCount;
        onMissionOverWait.Invoke(currentMission);
        m_StartMissionCompleteWaitTime = true;
    }

    /// <summary>
    /// 战斗完成等待
    /// </summary>
    public void MissionCompleteWaitHandle()
    {
        // DestroyScene clears currentMission first, so onMissionComplete below receives null when
        // a mission existed.
        DestroyScene();
        // Because of >=, an equal value is simply reassigned; the result is the running maximum.
        if (missionProgress >= highestProgress)
        {
            highestProgress = missionProgress;//设置最高进度
        }

        onSceneOver.Invoke();
        onMissionComplete.Invoke(currentMission);
    }


    /// <summary>
    /// 章节进度【刷到的，当前关卡进度为missionProgress-1】
    /// </summary>
    public int missionProgress
    {
        get
        {
            return m_MissionProgress;
        }
        // Each assignment calls UpdateLevel and raises onMissionProgressChange, even when the
        // value has not changed. difficultyData must already be set through Difficulty.
        set
        {
            m_MissionProgress = value;
            difficultyData.UpdateLevel(m_MissionProgress);//同步难度数据
            onMissionProgressChange.Invoke();
        }
    }

    private void OnFarmHandle()
    {
        onMissionOnFarm.Invoke(currentMission);
    }

    private void OnBattleHandle()
    {
        onMissionOnBattle.Invoke(currentMission);
    }

    /// <summary>
    /// Only the scene's controller component is destroyed. The scene object and its listeners
    /// remain until DestroyScene runs.
    /// </summary>
    private void OnFailHandle()
    {
        onMissionFail.Invoke(currentMission);
        onSceneOver.Invoke();
        MonoBehaviour.Destroy(currentScene.sceneController);
    }

    /// <summary>
    /// 怪物死亡事件
    /// </summary>
    /// <param name="data"></param>
    private void OnMonsterDeadHandle(HurtData data)
    {
        onMonsterDead.Invoke(data);
        UpdateSettlementText();
    }

    private void OnMonsterHurtHandle(HurtData d)
    {
        onMonsterHurt.Invoke(d);
    }

    private void OnMonsterHurtFinishHandle(HurtData d)
    {
        onMonsterFinishHurt.Invoke(d);
    }

    /// <summary>
    /// The scene's integer payload is dropped; listeners receive the Scene and read any timing from
    /// it.
    /// </summary>
    private void OnMissionTimeHandle(int value)
    {
        onMissionTime.Invoke(currentMission);
    }

    private void OnBossDeadHandle(HurtData data)
    {
        onBossDead.Invoke(data);
    }

    private void OnBossAppearHandle(Monster m)
    {
        onBossAdd.Invoke(m);
        UpdateSettlementText();
    }

    private void BossHpChangeHandle(Body body)
    {
        onBossHpChange.Invoke(body);
    }

    /// <summary>
    /// 自动战斗
    /// </summary>
    public bool autoBattle
    {
        get
        {
            return m_autoBattle;
        }
        // onAutoBattleChange fires before the move controller and the skills are updated.
        // player.moveController must be a PlayerMoveController, because the `as` cast yields null
        // otherwise.
        set
        {
            m_autoBattle = value;
            onAutoBattleChange.Invoke();
            (Singleton<PlayerManager>.Instance.player.moveController as PlayerMoveController).auto = m_autoBattle;
            // Every active skill takes the same auto flag as the player's movement.
            foreach (var item in Singleton<PlayerManager>.Instance.player.skillCardController.activeSkillList)
            {
                item.autoUse = m_autoBattle;
            }
        }
    }

    /// <summary>
    /// 当前难度
    /// </summary>
    public int Difficulty
    {
        get
        {
            return m_Difficulty;
        }
        set
        {
            // Replaces difficultyData with DifficultyData.Get(value). No UpdateLevel call is made
            // on the new object here; the next missionProgress assignment makes it.
            m_Difficulty = value;
            difficultyData = DifficultyData.Get(value);
            onDifficultyChange.Invoke();
        }
    }

    /// <summary>
    /// 创建秘密场景
    /// </summary>
    public void CreateSecretMission(int value)
    {
        // Set first, so the Update wait is paused while the secret scene is open.
        isSecretScene = true;
        currentSecretSceneProgress = value;
        //判断需要载入的场景类型
        sceneSecretObject = MissionFactory.CreateSecretScene(value);
        // The factory result is a GameObject, and the Scene component on it becomes
        // currentSecretMission.
        currentSecretMission = sceneSecretObject.GetComponent<Scene>();
        currentSecretMission.onSceneComplete.AddListener(SecretMissionCompleteHandle);
        currentSecretMission.onSecretSceneOver.AddListener(OnSecretSceneOverHandle);
        currentSecretMission.onSecretSceneLife.AddListener(OnSecretSceneLifeHandle);
        // Listeners are told before currentScene switches to the secret scene.
        onSecretMissionCreate.Invoke(currentSecretMission);
        currentScene = currentSecretMission;
    }

    /// <summary>
    /// 秘密场景结束事件
    /// </summary>
    private void OnSecretSceneOverHandle()
    {
        // The event is raised before the scene is closed, so listeners still see the secret scene
        // as currentScene.
        onSecretMissionOver.Invoke(currentSecretMission);
        CloseSecretMission();
    }

    private void OnSecretSceneLifeHandle()
    {
        onSecretMissionLife.Invoke(currentSecretMission);
    }

    private void SecretMissionCompleteHandle()
    {
        // Completion and the "over" outcome both close the scene; only the event raised differs.
        onSecretMissionComplete.Invoke(currentSecretMission);
        CloseSecretMission();
    }

    /// <summary>
    /// 关闭销毁关闭副本场景
    /// </summary>
    public void CloseSecretMission()
    {
        // Unity's object truth check is false for a missing or destroyed component, so the Destroy
        // call is skipped in that case.
        if (currentSecretMission)
        {
            MonoBehaviour.Destroy(currentSecretMission.gameObject);
        }
        // Control returns to the main mission, which may be null if none is open.
        currentScene = currentMission;
        isSecretScene = false;
    }

    #region 幸运抽奖
    /// <summary>
    /// Uses exact Vector2 equality, so only identical prize points count as overlapping.
    /// </summary>
    private bool IsPrizeOverlap(Vector2 v)
    {
        foreach (var item in _prizeList)
        {
            if (item.rectTransform.anchoredPosition == v)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Uses Unity's string-based Invoke. AddPrize runs after 5 to 10 seconds and ReStartPrize after
    /// 11, so the loop makes one prize per 11-second cycle.
    /// </summary>
    private void StartPrize()
    {
        Invoke("AddPrize", UnityEngine.Random.Range(5f, 10f));
        Invoke("ReStartPrize", 11);
    }
    private void ReStartPrize()
    {
        StartPrize();
    }
    private void AddPrize()
    {
        // The new prize is parented under SceneManager's prizeBox and lives for the 10 set on
        // prize.time.
        GameObject prizeObject = ObjectProp.Instantiate("Stage/Prize/LuckDraw", MonoSingleton<SceneManager>.Instance.prizeBox);
        Prize prize = prizeObject.GetComponent<Prize>();
        _prizeList.Add(prize);
        prize.time = 10;
        // Position comes from the Scene's own GetRandomPrize, not from the private method of that
        // name in this class.
        prizeObject.GetComponent<RectTransform>().anchoredPosition = currentMission.GetRandomPrize();
        // The collision callback casts its first argument to Prize before handing it on.
        prize.onCollision.AddListener((value, c) =>
        {
            PrizeTriggerHandle(value as Prize);
        });
        currentMission.AddPrize(prize);
    }
    private void PrizeTriggerHandle(Prize p)
    {
        // Sends PrizeTriggerMessage to this GameObject and its children without the prize.
        // DontRequireReceiver avoids an error when nothing handles it.
        BroadcastMessage("PrizeTriggerMessage", SendMessageOptions.DontRequireReceiver);
    }
    /// <summary>
    /// 随机物体位置
    /// </summary>
    /// <returns></returns>
    private Vector2 GetRandomPrize()
    {
        // Draws prize points until one is not used by a listed prize, so at least one point must
        // be free for the loop to end.
        Vector2 pos = currentMission.prizePoints[UnityEngine.Random.Range(0, currentMission.prizePoints.Count)];
        while (IsPrizeOverlap(pos))
        {
            pos = currentMission.prizePoints[UnityEngine.Random.Range(0, currentMission.prizePoints.Count)];
        }
        return pos;
    }
    #endregion

    #region 主线逻辑

    /// <summary>
    /// Values stored in `phase` by the Phase_ methods. Phase_MissionStart chooses among the battle
    /// and room values.
    /// </summary>
    public enum PhaseType
    {
        None,
        //死亡
        Dead,
        //新的开始
        New,
        //难度
        Difficulty,
        //开战前
        Prewar,
        //地图
        Map,
        //各种模式战斗
        CommonFarm,
        /// <summary>
        /// Phase_MissionComplete sends this value, EliteBattle and BossBattle to Phase_Postwar.
        /// </summary>
        CommonBattle,
        EliteBattle,
        BossBattle,
        /// <summary>
        /// Phase_MissionComplete sends this value to Phase_HappyEnding instead of Postwar.
        /// </summary>
        BigBossBattle,
        SecretBattle,
        //技能战利品
        SkillSpoilsPool,
        SkillSpoilsTode,
        //强化卡片
        SelectArtifactCard,
        //眼睛任务
        Eyes,
        //布阵
        Embattle,
        //结算
        Postwar,
        PostwarOver,
        //继承技能 并不会立即进入
        InheritSkill,
        //继承宠物
        InheritPet,
        //继承技能完成
        InheritOver,
        //战斗结算
        WarSettle,
        //宠物集成
        SynthesisPet,
        //技能商店
        SkillShop,
        PetShop,
        //休息
        Rest
    }

    /// <summary>
    /// 阶段：死亡
    /// </summary>
    public MissionManagerPhaseEvent onPhaseDead { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：新建游戏（历练/继承技能/继承宠物）
    /// </summary>
    public MissionManagerPhaseEvent onPhaseNew { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：空
    /// </summary>
    public MissionManagerPhaseEvent onPhaseNone { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：难度
    /// </summary>
    public MissionManagerPhaseEvent onPhaseDifficulty { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：继承技能
    /// </summary>
    public MissionManagerPhaseEvent onPhaseInheritSkill { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：继承宠物
    /// </summary>
    public MissionManagerPhaseEvent onPhaseInheritPet { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：开战前
    /// </summary>
    public MissionManagerPhaseEvent onPhasePrewar { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 战斗结算（按钮：继续）
    /// </summary>
    public MissionManagerPhaseEvent onPhaseWarSettle { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 战斗结算（按钮：继续）
    /// </summary>
    public MissionManagerPhaseEvent onPhaseWarSettleOver { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：地图
    /// </summary>
    public MissionManagerPhaseEvent onPhaseMap { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：战斗
    /// </summary>
    public MissionManagerPhaseEvent onPhaseMission { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：眼睛
    /// </summary>
    public MissionManagerPhaseEvent onPhaseEyes { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：技能商店
    /// </summary>
    public MissionManagerPhaseEvent onPhaseSkillShop { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：宠物商店
    /// </summary>
    public MissionManagerPhaseEvent onPhasePetShop { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：休息
    /// </summary>
    public MissionManagerPhaseEvent onPhaseRest { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：宠物合成
    /// </summary>
    public MissionManagerPhaseEvent onPhaseSynthesisPet { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：结算奖励
    /// </summary>
    public MissionManagerPhaseEvent onPhasePostwar { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：结算奖励【完成】
    /// </summary>
    public MissionManagerPhaseEvent onPhasePostwarOver { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：多结局
    /// </summary>
    public MissionManagerPhaseEvent onPhaseHappyEnding { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：战后选择强化卡片
    /// </summary>
    public MissionManagerPhaseEvent onPhaseSelectArtifactCard { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：战后选择技能
    /// </summary>
    public MissionManagerPhaseEvent onPhaseSkillSpoilsPool { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：战后选择技能【存储】
    /// </summary>
    public MissionManagerPhaseEvent onPhaseSkillSpoilsTode { get; set; } = new MissionManagerPhaseEvent();
    /// <summary>
    /// 阶段：划分战场
    /// </summary>
    public MissionManagerPhaseEvent onPhaseEmbattle { get; set; } = new MissionManagerPhaseEvent();

    /// <summary>
    /// 游戏阶段
    /// </summary>
    public PhaseType phase;

    /// <summary>
    /// Holds the phase chosen by the latest Phase_MissionStart, kept after `phase` moves on to
    /// later steps.
    /// </summary>
    public PhaseType lastMapPhaseType;

    /// <summary>
    /// Phase events carry a string code. Most are raised with an empty string.
    /// </summary>
    public class MissionManagerPhaseEvent : UnityEvent<string> { };

    /// <summary>
    /// Phase：继续
    /// </summary>
    public void Phase_Continue()
    {
        // Delegates to GameManager, which decides which phase to resume.
        MonoSingleton<GameManager>.Instance.ReadPhase();
    }
    /// <summary>
    /// Phase：死亡
    /// </summary>
    public void Phase_Dead()
    {
        phase = PhaseType.Dead;
        onPhaseDead.Invoke("");
    }
    /// <summary>
    /// Phase：死亡【结束】
    /// </summary>
    public void Phase_DeadOver()
    {
        // Death moves into war settlement with the type "dead".
        Phase_WarSettle("dead");
    }
    /// <summary>
    /// Phase：战斗结算
    /// </summary>
    public void Phase_WarSettle(string type)
    {
        phase = PhaseType.WarSettle;
        onPhaseWarSettle.Invoke(type);
    }
    /// <summary>
    /// Phase：战斗结算【完成】
    /// </summary>
    public void Phase_WarSettleOver(string type)
    {
        // Raises the event only; `phase` stays WarSettle.
        onPhaseWarSettleOver.Invoke(type);
    }
    /// <summary>
    /// Phase：清理Phase面板
    /// </summary>
    public void Phase_None()
    {
        phase = PhaseType.None;
        onPhaseNone.Invoke("");
    }
    /// <summary>
    /// Phase：继承技能
    /// </summary>
    public void Phase_InheritSkill()
    {
        // If raising the event throws, the flow skips to pet inheritance. `phase` has already been
        // set to InheritSkill and is then overwritten.
        try
        {
            phase = PhaseType.InheritSkill;
            onPhaseInheritSkill.Invoke("");
        }
        catch
        {
            DW.Log("继承技能报错了，直接进入宠物");
            Phase_InheritPet();
        }
    }
    /// <summary>
    /// Phase：继承宠物
    /// </summary>
    public void Phase_InheritPet()
    {
        // A failure here in turn falls back to Prewar, so the chain is InheritSkill, then
        // InheritPet, then Prewar.
        try
        {
            phase = PhaseType.InheritPet;
            onPhaseInheritPet.Invoke("");
        }
        catch
        {
            DW.Log("继承宠物报错了，直接进入布阵");
            Phase_Prewar();
        }
    }
    /// <summary>
    /// Phase：新建
    /// </summary>
    public void Phase_New()
    {
        // A new game goes straight to difficulty selection.
        onPhaseNew.Invoke("");
        //直接进入难度选择
        Phase_Difficulty();
    }
    /// <summary>
    /// Phase：难度
    /// </summary>
    public void Phase_Difficulty()
    {
        phase = PhaseType.Difficulty;
        onPhaseDifficulty.Invoke("");
    }
    /// <summary>
    /// Phase：开战前
    /// </summary>
    public void Phase_Prewar()
    {
        phase = PhaseType.Prewar;
        onPhasePrewar.Invoke("");
    }
    /// <summary>
    /// Phase：地图
    /// </summary>
    public void Phase_Map()
    {
        phase = PhaseType.Map;
        // The payload is the mission code currently selected in MapManager.
        onPhaseMap.Invoke(MonoSingleton<MapManager>.Instance.GetSelectMission());
    }
    /// <summary>
    /// Phase：地图
    /// </summary>
    public void Phase_Map(string code)
    {
        // Overload that shows the map with a code supplied by the caller.
        phase = PhaseType.Map;
        onPhaseMap.Invoke(code);
    }
    /// <summary>
    /// Phase：战斗
    /// </summary>
    public void Phase_MissionStart(MapMissionData data)
    {
        // Maps the map node type to a phase and opens the matching content at the current
        // missionProgress. Any type not listed leaves `phase` unchanged.
        switch (data.type)
        {
            case MapManager.MissionType.FarmScene: phase = PhaseType.CommonFarm; OpenMission(missionProgress, SceneType.FARM, SceneLevel.COMMON); break;
            case MapManager.MissionType.BattleScene:
                phase = PhaseType.CommonBattle;
                // The node's data is written into the difficulty data before OpenMission, so
                // StartScene receives it for this battle.
                difficultyData.missionData.monsterSkill = data.data;
                OpenMission(missionProgress, SceneType.BATTLE, SceneLevel.COMMON);
                break;
            case MapManager.MissionType.InfernalMobs:
                phase = PhaseType.EliteBattle;
                difficultyData.missionEliteData.monsterSkill = data.data;
                OpenMission(missionProgress, SceneType.BATTLE, SceneLevel.ELITE);
                break;
            case MapManager.MissionType.BossScene: phase = PhaseType.BossBattle; OpenMission(missionProgress, SceneType.BATTLE, SceneLevel.BOSS); break;
            case MapManager.MissionType.BigBossScene: phase = PhaseType.BigBossBattle; OpenMission(missionProgress, SceneType.BATTLE, SceneLevel.BIGBOSS); break;
            // The integer Random.Range excludes its upper bound, so the secret level is 3 to 10.
            // The main mission is not opened or destroyed.
            case MapManager.MissionType.Adventure: phase = PhaseType.SecretBattle; OpenSecretMission(UnityEngine.Random.Range(3, 11)); break;
            case MapManager.MissionType.Eyes: phase = PhaseType.Eyes; Phase_IntoEyes(); break;
            case MapManager.MissionType.PetSynthesis: phase = PhaseType.SynthesisPet; Phase_IntoSynthesisPet(); break;
            // Skill and pet shops both go through Phase_IntoShop, which differs only in the
            // ShopType.
            case MapManager.MissionType.SkillShop: phase = PhaseType.SkillShop; Phase_IntoShop(ShopType.SKILL); break;
            case MapManager.MissionType.PetShop: phase = PhaseType.PetShop; Phase_IntoShop(ShopType.PET); break;
            case MapManager.MissionType.Rest: phase = PhaseType.Rest; Phase_IntoRest(); break;
        }
        // Recorded after the switch, so it matches the phase set above.
        lastMapPhaseType = phase;
        // The payload is the event object's ToString() result, not a phase name.
        onPhaseMission.Invoke(onPhaseMission.ToString());
    }
    /// <summary>
    /// Phase：眼睛入口
    /// </summary>
    public void Phase_IntoEyes()
    {
        // Picks a random eyes entry id, so eyesDataList must not be empty.
        onPhaseEyes.Invoke(EyesManager.eyesDataList[UnityEngine.Random.Range(0, EyesManager.eyesDataList.Count)].id);
    }
    /// <summary>
    /// Phase：宠物合成
    /// </summary>
    public void Phase_IntoSynthesisPet()
    {
        onPhaseSynthesisPet.Invoke("");
    }
    /// <summary>
    /// Phase：商店
    /// </summary>
    public void Phase_IntoShop(ShopType value)
    {
        // The shop stock is refreshed first, then its code is sent. Both SKILL and PET raise
        // onPhaseSkillShop; onPhasePetShop is not raised here.
        Singleton<ShopManager>.Instance.UpdateShopItem(value);
        onPhaseSkillShop.Invoke(Singleton<ShopManager>.Instance.code);
    }
    /// <summary>
    /// Phase：商店
    /// </summary>
    public void Phase_IntoShop(string code)
    {
        // Overload that takes a known shop code without refreshing the stock.
        Singleton<ShopManager>.Instance.code = code;
        onPhaseSkillShop.Invoke(code);
    }
    /// <summary>
    /// Phase：休息
    /// </summary>
    public void Phase_IntoRest()
    {
        // Rest also draws its id from the eyes list.
        onPhaseRest.Invoke(EyesManager.eyesDataList[UnityEngine.Random.Range(0, EyesManager.eyesDataList.Count)].id);
    }

    /// <summary>
    /// Phase：完成任务（胜利、采集、妖眼、商店出来）
    /// </summary>
    public void Phase_MissionComplete()
    {
        // A dead run neither advances progress nor moves to a next phase.
        if (phase == PhaseType.Dead) return;
        // Goes through the setter, so the difficulty level and onMissionProgressChange update
        // before branching. For example, CommonBattle at progress 4 becomes 5, then goes to
        // Postwar.
        missionProgress++;
        if (phase == PhaseType.BigBossBattle)
        {
            Phase_HappyEnding();
        }
        else if (phase == PhaseType.CommonFarm)
        {
            Phase_Postwar();
        }
        else if (phase == PhaseType.CommonBattle || phase == PhaseType.EliteBattle || phase == PhaseType.BossBattle)
        {
            Phase_Postwar();
        }
        else if (phase == PhaseType.Eyes || phase == PhaseType.SkillShop)
        {
            //如果技能订单里有未结算的技能，则只进入结算界面
            if (Singleton<PlayerManager>.Instance.todoSkills.Count > 0)
            {
                Phase_SkillSpoilsTode(Singleton<PlayerManager>.Instance.GetTodoSkillCode);
            }
            else
            {
                Phase_Embattle();
            }
        }
        else if (phase == PhaseType.SynthesisPet || phase == PhaseType.PetShop)
        {
            Phase_Embattle();
        }
    }

    /// <summary>
    /// Phase：结算奖励
    /// </summary>
    public void Phase_Postwar()
    {
        // Spoils are created from the battle phase before `phase` is overwritten with Postwar, so
        // these two lines must keep this order.
        var data = MonoSingleton<SpoilsManager>.Instance.CreateMissionSpoils(phase);
        phase = PhaseType.Postwar;
        onPhasePostwar.Invoke(data.code);
    }
    public void Phase_Postwar(string code)
    {
        // Overload that resends a known spoils code without changing `phase`.
        onPhasePostwar.Invoke(code);
    }
    /// <summary>
    /// Phase：结算奖励【结束】
    /// </summary>
    public void Phase_PostwarOver()
    {
        // Raises the event only; `phase` stays Postwar.
        onPhasePostwarOver.Invoke("");
    }
    /// <summary>
    /// Phase：多结局
    /// </summary>
    public void Phase_HappyEnding()
    {
        // Raises the event only; `phase` keeps its battle value.
        onPhaseHappyEnding.Invoke("");
    }
    /// <summary>
    /// Phase：战后选择强化卡片
    /// </summary>
    public void Phase_SelectArtifactCard(SceneLevel level)
    {
        // COMMON and ELITE request 1 reward and BOSS requests 3, each with the player's
        // fieldArtifactAmount truncated to int. Other levels set the phase but raise no event.
        phase = PhaseType.SelectArtifactCard;
        switch (level)
        {
            case SceneLevel.COMMON:
                onPhaseSelectArtifactCard.Invoke(SkillManager.GetArtifactReward(1, (int)Singleton<PlayerManager>.Instance.player.property.fieldArtifactAmount.value));
                break;
            case SceneLevel.ELITE:
                onPhaseSelectArtifactCard.Invoke(SkillManager.GetArtifactReward(1, (int)Singleton<PlayerManager>.Instance.player.property.fieldArtifactAmount.value));
                break;
            case SceneLevel.BOSS:
                onPhaseSelectArtifactCard.Invoke(SkillManager.GetArtifactReward(3, (int)Singleton<PlayerManager>.Instance.player.property.fieldArtifactAmount.value));
                break;
            default:
                break;
        }
    }
    public void Phase_SelectArtifactCard(string code)
    {
        // Overload that resends a known reward code.
        phase = PhaseType.SelectArtifactCard;
        onPhaseSelectArtifactCard.Invoke(code);
    }
    /// <summary>
    /// Phase：战后选择技能【存储】
    /// </summary>
    /// <param name="pool"></param>
    public void Phase_SkillSpoilsPool(string pool)
    {
        // Unlike the overload below, this one makes no ClearPoolSkill call before AddPoolSkill.
        phase = PhaseType.SkillSpoilsPool;
        // The given pool is a saved pool code; it replaces the current pool.
        Singleton<PlayerManager>.Instance.AddPoolSkill(pool);
        onPhaseSkillSpoilsPool.Invoke("");
    }
    /// <summary>
    /// Phase：战后选择技能
    /// </summary>
    public void Phase_SkillSpoilsPool()
    {
        phase = PhaseType.SkillSpoilsPool;
        // The pool is cleared, then refilled with as many common mission skills as cardShowCount
        // allows. Listeners get an empty string and read the pool from PlayerManager.
        Singleton<PlayerManager>.Instance.ClearPoolSkill();
        Singleton<PlayerManager>.Instance.AddPoolSkill(Singleton<TreasureManager>.Instance.GetCommonMissionSkill((int)Singleton<PlayerManager>.Instance.player.property.cardShowCount.value));
        onPhaseSkillSpoilsPool.Invoke("");
    }
    /// <summary>
    /// Phase：战后选择技能【存储】
    /// </summary>
    /// <param name="tode"></param>
    public void Phase_SkillSpoilsTode(string tode)
    {
        phase = PhaseType.SkillSpoilsTode;
        Singleton<PlayerManager>.Instance.AddTodoSkill(tode);
        onPhaseSkillSpoilsTode.Invoke("");
    }
    /// <summary>
    /// Phase：战后选择技能【存储】
    /// </summary>
    public void Phase_SkillSpoilsTode()
    {
        phase = PhaseType.SkillSpoilsTode;
        onPhaseSkillSpoilsTode.Invoke("");
    }
    /// <summary>
    /// Phase：划分战场
    /// </summary>
    public void Phase_Embattle()
    {
        phase = PhaseType.Embattle;
        onPhaseEmbattle.Invoke("");
    }

    #endregion
}
