/*
 * Drives one play area. Awake finds its child ranges and containers, collects prize spots and
 * target prizes, scales itself to fit its parent and starts the battle music. InitScene must come
 * next: it adds a battle or farm SceneController and forwards that controller's events, and
 * StartScene then starts monster spawning. Balls added with AddBall are tracked in ballList, and
 * in preset mode each one spends a life. Update ends the scene once lives are gone and every ball
 * sleeps or none is left; the scene also completes when the controller reports completion or every
 * target prize is hit by a Ball.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.Events;

public class Scene : MonoBehaviour
{
    public class SceneEvent : UnityEvent
    {
    }

    public class ScenePrizeEvent : UnityEvent<Prize>
    {
    }

    public class SceneTimeEvent : UnityEvent<int>
    {
    }

    public class SceneMonsterHpEvent : UnityEvent<Body>
    {

    }

    public class SceneMonsterEvent : UnityEvent<Monster>
    {
    }

    public class SceneMonsterHurtEvent : UnityEvent<HurtData>
    {
    }

    public SceneEvent onSceneComplete { get; set; } = new SceneEvent();
    public SceneEvent onProgressComplete { get; set; } = new SceneEvent();
    public SceneEvent onProgressChange { get; set; } = new SceneEvent();
    public SceneEvent onBossComplete { get; set; } = new SceneEvent();
    public SceneEvent onPrizeComplete { get; set; } = new SceneEvent();
    public SceneEvent onSecretSceneOver { get; set; } = new SceneEvent();
    public SceneEvent onSecretSceneLife { get; set; } = new SceneEvent();
    public SceneEvent onFarm { get; set; } = new SceneEvent();
    public SceneEvent onBattle { get; set; } = new SceneEvent();
    public SceneEvent onFail { get; set; } = new SceneEvent();
    public ScenePrizeEvent onPrizeDead { get; set; } = new ScenePrizeEvent();
    public SceneTimeEvent onMissionTime { get; set; } = new SceneTimeEvent();
    public SceneMonsterHpEvent onMonsterLife { get; set; } = new SceneMonsterHpEvent();
    public SceneMonsterHpEvent onBossLife { get; set; } = new SceneMonsterHpEvent();
    public SceneMonsterEvent onAddBoss { get; set; } = new SceneMonsterEvent();
    public SceneMonsterEvent onAddMonster { get; set; } = new SceneMonsterEvent();
    public SceneMonsterHurtEvent onMonsterHurt { get; set; } = new SceneMonsterHurtEvent();
    public SceneMonsterHurtEvent onMonsterFinishHurt { get; set; } = new SceneMonsterHurtEvent();
    public SceneMonsterHurtEvent onMonsterDead { get; set; } = new SceneMonsterHurtEvent();
    public SceneMonsterHurtEvent onBossDead { get; set; } = new SceneMonsterHurtEvent();

    /// <summary>
    /// Lives for preset mode. AddBall refuses balls at zero and only preset mode lowers the count,
    /// so at the default int.MaxValue the life checks in Update never pass.
    /// </summary>
    public int presetLife = int.MaxValue;

    public RectTransform prizeRange;
    public RectTransform bossRange;
    public RectTransform monsterRange;

    [HideInInspector]
    public Transform ballBox;
    [HideInInspector]
    public Transform bulletBox;
    [HideInInspector]
    public Transform prizeBox;

    public int type;
    BaseMechanism[] m_MechanismList;

    public SceneController sceneController;

    public AudioClip bossClip;
    public AudioClip battleClip;
    public AudioSource audioSource;

    SceneMonsterData sceneMonsterData;

    public bool preset = false;
    public float presetBounciness = 0;
    public PhysicsMaterial2D presetPhysicsMaterial2D;

    readonly bool m_First = false;
    public SceneType sceneType;

    public readonly List<BaseBall> ballList = new List<BaseBall>();

    public List<Vector2> prizePoints = new List<Vector2>();
    private readonly List<PrizeVO> m_PrizeVOs = new List<PrizeVO>();
    public List<Prize> prizeList = new List<Prize>();
    List<Prize> m_TargetPrize = new List<Prize>();


    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
        prizeRange = transform.Find("PrizeRange").GetComponent<RectTransform>();
        bossRange = transform.Find("BossRange").GetComponent<RectTransform>();
        monsterRange = transform.Find("MonsterRange").GetComponent<RectTransform>();

        ballBox = transform.Find("BallBox").transform;
        bulletBox = transform.Find("BulletBox").transform;
        prizeBox = transform.Find("PrizeBox").transform;

        InitPrize();

        RectTransform sr = transform.GetComponent<RectTransform>();
        RectTransform ssr = transform.parent.GetComponent<RectTransform>();
        // Scales the scene so its rect fills the parent's rect on each axis separately, so the
        // aspect ratio is not kept: a 1080 by 1920 scene under a 540 by 960 parent gets scale 0.5,
        // 0.5, 1.
        float w = (sr.rect.xMax - sr.rect.xMin);
        float h = (sr.rect.yMax - sr.rect.yMin);
        transform.localScale = new Vector3((ssr.rect.xMax -ssr.rect.xMin) / w, (ssr.rect.yMax - ssr.rect.yMin) / h, 1);

        // Collected once here, so mechanisms added later are not paused by InitScene.
        m_MechanismList = GetComponentsInChildren<BaseMechanism>();

        PlayerManager.Instance.onDead.AddListener(SceneFail);

        audioSource.clip = battleClip;
        audioSource.Play();
        audioSource.loop = true;
    }

    private void SceneFail()
    {
        onFail.Invoke();
    }

    public float currentMissionTime { get { return sceneController.currentMissionTime; } }
    public int level { get; private set; }

    /// <summary>
    /// Must run before StartScene, which uses the controller and monster data set here. Each call
    /// adds another controller component rather than replacing the old one.
    /// </summary>
    public void InitScene(int value, SceneMonsterData data, SceneType type)
    {
        level = value;
        sceneMonsterData = data;
        sceneType = type;
        if (sceneType == SceneType.Battle)
        {
            sceneController = gameObject.AddComponent<BattleSceneController>();
        }
        else
        {
            sceneController = gameObject.AddComponent<FarmSceneController>();
        }
        sceneController.onComplete.AddListener(SceneCompleteHandle);
        sceneController.onAddMonster.AddListener(m => 
        {
            onAddMonster.Invoke(m);
        });
        // A boss arrival also swaps the looping music from battleClip to bossClip.
        sceneController.onAddBoss.AddListener(m => 
        {
            onAddBoss.Invoke(m);
            audioSource.clip = bossClip;
            audioSource.Play();
        });
        sceneController.onBossDead.AddListener(d => 
        {
            onBossDead.Invoke(d);
        });
        foreach (var mech in m_MechanismList)
        {
            mech.Pause();
        }
    }

    public void StartScene(MissionData missionData)
    {
        sceneController.InitScene(sceneMonsterData, missionData);
        sceneController.AutoAddMonster();
        if (sceneType == SceneType.Battle)
        {
            onBattle.Invoke();
        }
        else
        {
            onFarm.Invoke();
        }
    }

    public Vector3 RandomBottom()
    {
        // Picks a point on the bottom edge of monsterRange, with x uniform across its width and z
        // a random value from 0 to 1.
        return new Vector3(UnityEngine.Random.Range(monsterRange.rect.min.x, monsterRange.rect.max.x), monsterRange.rect.min.y, UnityEngine.Random.value);
    }

    public Vector3 RandomLower()
    {
        // y lies between the bottom edge and a third of it: with min.y = -900 the range is -900 to
        // -300. This is the lower part of the rect only when min.y is negative.
        return new Vector3(UnityEngine.Random.Range(monsterRange.rect.min.x, monsterRange.rect.max.x), UnityEngine.Random.Range(monsterRange.rect.min.y, monsterRange.rect.min.y / 3), UnityEngine.Random.value);
    }

    public void AddBall(BaseBall ball, Vector3 v)
    {
        // Once lives are spent, balls are ignored entirely: they are neither tracked nor shown.
        if (presetLife <= 0)
            return;

        ball.isDestroy = false;
        ballList.Add(ball);
        // The dead ball removes itself, so ballList and the end checks in Update see only live
        // balls.
        ball.onDead.AddListener(value => ballList.Remove(value));
        // The ball's parent object is what moves into ballBox. With worldPositionStays false it
        // takes the local scale and position reset here, and the ball itself sits at v's x and y
        // with z set to zero.
        ball.transform.parent.SetParent(ballBox, false);
        ball.transform.parent.localScale = new Vector3(1, 1, 1);
        ball.transform.parent.transform.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        ball.rectTransform.anchoredPosition3D = new Vector3(v.x, v.y, 0);

        ball.ShowEffect();
        if (preset)
        {
            // The material is shared, so this bounciness applies to every ball already using it.
            presetPhysicsMaterial2D.bounciness = presetBounciness;
            ball.GetComponent<CircleCollider2D>().sharedMaterial = presetPhysicsMaterial2D;
            ball.rigidbody.sharedMaterial = presetPhysicsMaterial2D;
            presetLife--;
            onSecretSceneLife.Invoke();
        }
    }

    private void SceneCompleteHandle()
    {
        // The flag is set after the listeners run, so they still see the scene as incomplete.
        onSceneComplete.Invoke();
        isSceneComplete = true;
    }

    private void InitPrize()
    {
        // Each child of Prize contributes its anchored position as a candidate spot for
        // GetRandomPrize.
        foreach (Transform child in transform.Find("Prize"))
        {
            prizePoints.Add(child.GetComponent<RectTransform>().anchoredPosition);
        }
        foreach (Transform child in transform.Find("TargetPrize"))
        {
            Prize prize = child.GetComponent<Prize>();
            m_TargetPrize.Add(prize);
            // Only colliders carrying a Ball count. Each such hit removes the target, and clearing
            // the last one completes the scene.
            prize.onTriggerEnter.AddListener((value, value1) =>
            {
                if (value1.GetComponent<Ball>())
                    OnTargetPrizeDeadHandle(value.GetComponent<Prize>());
            });
        }
    }

    private void OnTargetPrizeDeadHandle(Prize p)
    {
        m_TargetPrize.Remove(p);
        // With no TargetPrize children this never runs, so prizes alone cannot complete the scene.
        if(m_TargetPrize.Count <= 0)
        {
            onPrizeComplete.Invoke();
            SceneCompleteHandle();
        }
    }

    // 获取奖励 线路 id 数量即位置 随机出现
    public Vector2 GetRandomPrize()
    {
        // Draws spots at random until one matches no prize in prizeList. It returns only once a
        // free spot is drawn, so at least one spot must be free, and an empty prizePoints throws
        // on indexing.
        Vector2 v = prizePoints[UnityEngine.Random.Range(0, prizePoints.Count)];
        while (IsPrizeOverlap(v))
        {
            v = prizePoints[UnityEngine.Random.Range(0, prizePoints.Count)];
        }

        return v;
    }

    private bool IsPrizeOverlap(Vector2 v)
    {
        foreach (Prize prize in prizeList)
        {
            // Overlap means an anchored position equal to the spot under Vector2's == operator,
            // which allows only a tiny tolerance.
            if (prize.rectTransform.anchoredPosition == v)
                return true;
        }
        return false;
    }

    public void AddPrize(Prize prize)
    {
        // Only reparents the prize. It is not added to prizeList, so IsPrizeOverlap does not see
        // it.
        prize.transform.SetParent(prizeBox.transform);
    }


    public List<Role> monsterList { get { return sceneController.roleList; } }

    public List<Body> bodyList
    {
        get
        {
            // A new list is built on each read, holding the bodies of monsters not yet dead.
            List<Body> l = new List<Body>();
            foreach (Role monster in monsterList)
            {
                if (!monster.isDead)
                {
                    foreach (Body body in monster.bodyList)
                    {
                        l.Add(body);
                    }
                }
            }

            return l;
        }
    } 




    private void OnDestroy()
    {
        // Unsubscribes from the PlayerManager singleton so a destroyed scene is not told of the
        // player's death.
        PlayerManager.Instance.onDead.RemoveListener(SceneFail);
        foreach (Transform ball in ballBox)
        {
            // Every child of ballBox must hold a BaseBall somewhere below it; a ball already back in
            // the pool is hidden, and found too.
            ball.GetComponentInChildren<BaseBall>(true).Kill(0);
        }
    }

    private void SceneOver()
    {
        onSecretSceneOver.Invoke();
        isSceneComplete = true;
    }

    public bool isSceneComplete = false;
    private void Update()
    {
        if (!isSceneComplete)
        {
                if (presetLife <= 0 && ballList.Count <= 0)
                {
                    SceneOver();
                }

                // sleep starts false for an empty list, so the two checks never both call
                // SceneOver in one frame, and isSceneComplete stops the checks in later frames.
                bool sleep = ballList.Count > 0;
               foreach (BaseBall b in ballList)
                {
                    // Every entry must be a Ball, or the cast throws. sleep stays true only if
                    // every ball is sleeping.
                    sleep = sleep && ((Ball)b).isSleeping;
                }
                if (presetLife <= 0 && sleep)
                {
                    SceneOver();
                }
        }
    }
}
