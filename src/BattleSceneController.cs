using UnityEngine;

/// <summary>
/// Battle stage. Waves spawn until the monsters out (and the ones already killed) are worth the
/// mission's targetProgress; every kill of a monster that is not summoned adds its progressCount.
/// Reaching the target wins the stage, unless the scene's monster data lists a boss: then the boss
/// comes out instead (at once on boss stages, whose target is 0), the waves go on, and the boss's
/// death wins.
/// </summary>
public class BattleSceneController : SceneController
{
    /// <summary>
    /// Progress that wins the stage (MissionData.targetProgress).
    /// </summary>
    public int targetProgress;

    /// <summary>
    /// Progress of the monsters killed so far.
    /// </summary>
    public int currentProgress;

    Monster m_Boss;
    bool m_Complete;

    protected override void Init()
    {
        targetProgress = missionData.targetProgress;
    }

    public override void AutoAddMonster()
    {
        canAddMonster = true;
        CheckProgress();
    }

    /// <summary>
    /// Progress already made plus the progress of the wave monsters still alive.
    /// </summary>
    int comingProgress
    {
        get
        {
            int value = currentProgress;
            foreach (Role role in monsterList)
            {
                Monster monster = role as Monster;
                if (monster != m_Boss && !monster.summoning)
                {
                    value += monster.progressCount;
                }
            }
            return value;
        }
    }

    /// <summary>
    /// Before the boss is out, spawning stops once enough monsters are out to reach the target,
    /// and starts again if one of them leaves without being killed.
    /// </summary>
    void UpdateCanAddMonster()
    {
        if (!m_Complete)
        {
            canAddMonster = m_Boss != null || comingProgress < targetProgress;
        }
    }

    protected override void CreateMonsterHandle(Monster m)
    {
        // A wave's monster comes out at a random point of the range's bottom.
        RandomBottom(m.transform);
        // A monster that is killed off without dying (not counted) leaves the list through this.
        m.onDestroy.AddListener(OnMonsterKillHandle);
        onAddMonster.Invoke(m);
        UpdateCanAddMonster();
    }

    protected override void OnMonsterKillHandle(GameProp g)
    {
        base.OnMonsterKillHandle(g);
        UpdateCanAddMonster();
    }

    protected override void OnMonsterDeadHandle(HurtData data)
    {
        Monster monster = data.sufferBody.role as Monster;
        // Progress is counted before the dead event goes out, so its listeners read the new value.
        if (monster != m_Boss && !monster.summoning)
        {
            currentProgress += monster.progressCount;
        }
        base.OnMonsterDeadHandle(data);
        if (monster == m_Boss)
        {
            onBossDead.Invoke(data);
            scene.onBossComplete.Invoke();
            Complete();
            return;
        }
        if (!monster.summoning)
        {
            scene.onProgressChange.Invoke();
            CheckProgress();
        }
    }

    void CheckProgress()
    {
        if (m_Complete || m_Boss != null || currentProgress < targetProgress)
        {
            return;
        }
        scene.onProgressComplete.Invoke();
        if (m_BossObjectList.Length > 0)
        {
            AddBoss(m_BossObjectList[Random.Range(0, m_BossObjectList.Length)]);
            return;
        }
        Complete();
    }

    /// <summary>
    /// The boss comes from the Boss prefabs into the boss range, with the stats of its id, and
    /// reports its main body's hp to the scene.
    /// </summary>
    void AddBoss(string id)
    {
        BattleMonsterData data = battleMonsterDataList.ContainsKey(id) ? battleMonsterDataList[id] : CreateBattleMonsterData(id);
        m_Boss = RoleFactory.GetBoss(id, m_BossRange);
        m_Boss.provideExp = data.provideExp;
        m_Boss.property.attack.bigBasics = data.attack;
        m_Boss.property.maxHP.bigBasics = data.maxHp;
        m_Boss.level = m_Level;
        m_Boss.onDeadSelf.AddListener(OnMonsterDeadHandle);
        m_Boss.onHurtSelf.AddListener(OnMonsterHurtHandle);
        m_Boss.onHurtFinishSelf.AddListener(OnMonsterHurtFinishHandle);
        m_Boss.mainBody.onHp.AddListener(body => scene.onBossLife.Invoke(body));
        monsterList.Add(m_Boss);
        m_Boss.Fight(true);
        onAddBoss.Invoke(m_Boss);
        canAddMonster = true;
    }

    void Complete()
    {
        m_Complete = true;
        canAddMonster = false;
        SceneCompleteHandle();
        onComplete.Invoke();
    }
}
