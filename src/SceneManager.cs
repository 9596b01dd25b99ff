/*
 * Boots the game and owns the shared scene containers. Start sets frame and sleep options, then
 * calls Init, which parses the level tables, starts the managers and waits for the UI manager's
 * onInitComplete. That handler opens the main panel, starts GameManager and shows each loading
 * stage in loadText. GameReadComplete then hides the loading box and runs Adapt, InitAds,
 * InitEvent and InitScene in that order. After startup the class serves level-table lookups,
 * mission banners, HUD text records and pause/resume around ads, and Update maps keyboard keys to
 * grants and test actions.
 */
using DG.Tweening;
using System;
using System.IO;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 场景管理器
/// </summary>
public class SceneManager : MonoSingleton<SceneManager>
{
    public static bool Test = false;
    // 金币盒子
    public Transform goldBox;
    // 钱飞行盒子
    public Transform ballBox;
    // 爆炸效果盒子
    public Transform boomEffectBox;
    // 特效盒子
    public Transform prizeBox;
    // 血量盒子
    public Transform hpBox;
    public Transform hpImgBox;
    // 特效盒子
    public Transform effectBox;
    // 特效盒子
    public Transform deadEffectBox;
    // 装备盒子
    public Transform equipBox;
    // 死亡线
    public Transform deadLine;
    // 攻击线
    public Transform attackLine;
    // 尸体盒子
    public Transform corpseBox;
    // 玩个按钮
    public UnityEngine.UI.Button shootBtn;
    public Text missionEffect;
    public RectTransform missionEffectImage;
    public Player player;

    /// <summary>
    /// Level tables filled by InitData. The outer key is the grade, one per block of 1000 rows. The
    /// inner key is the 1-based row number across the whole table, so level 1001 sits in grade 2
    /// under key 1001.
    /// </summary>
    public Dictionary<int, Dictionary<int, BigInteger>> playerNeedExp = new Dictionary<int, Dictionary<int, BigInteger>>();
    public Dictionary<int, Dictionary<int, BigInteger>> playerHp = new Dictionary<int, Dictionary<int, BigInteger>>();
    public Dictionary<int, Dictionary<int, BigInteger>> playerAttack = new Dictionary<int, Dictionary<int, BigInteger>>();

    /// <summary>
    /// Same layout as the player tables, built from petDataCode.
    /// </summary>
    public Dictionary<int, Dictionary<int, BigInteger>> petNeedExp = new Dictionary<int, Dictionary<int, BigInteger>>();
    public Dictionary<int, Dictionary<int, BigInteger>> petHp = new Dictionary<int, Dictionary<int, BigInteger>>();
    public Dictionary<int, Dictionary<int, BigInteger>> petAttack = new Dictionary<int, Dictionary<int, BigInteger>>();

    public Text testText;
    public Text versionText;
    public Text loadText;
    public GameObject loadBox;
    public RectTransform scene;
    public RectTransform canvas;
    public RectTransform petBox;
    public RectTransform petTopRect;
    public RectTransform petRandomBox;
    public RectTransform petUpBox;
    public RectTransform petBottomRect;
    public RectTransform petMiddleRect;
    public UnityAdsScript unityAdsScript;
    public ChuanShanJiaScript chuanShanJiaScript;

    public TextAsset playerDataCode;
    public TextAsset petDataCode;
  
    /// <summary>
    /// Suffix for screenshot file names; it starts at 1 and grows by one per capture.
    /// </summary>
    private float tt1 = 1;
    // ff文字动画
    public List<HudTextData> hudTextDataList = new List<HudTextData>();

    float tt4 = 0;
    private void Start()
    {
        // Keeps the device from dimming or sleeping while the game runs, and asks for 60 frames
        // per second.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 60;
        // Reserves room for 100 tweeners and 25 sequences up front.
        DG.Tweening.DOTween.SetTweensCapacity(100, 25);
        versionText.text = UnityEngine.Application.version;
        BigIntegerUtils.InitScientificCountingMarking();
        Init();
    }
    /// <summary>
    /// 初始化
    /// </summary>
    /// 
    private void Init()
    {
        // Tables are parsed first, so they are filled before any manager initialization runs.
        InitData();
        // The loading box stays visible until GameReadComplete hides it.
        loadBox.gameObject.SetActive(true);
        new SkillManager();
        Singleton<PlayerManager>.Instance.SetPlayer(player);
        LanguageManager.Init();
        TalentManager.Init();
        PetManager.Init();
        MonsterManager.Init();
        EyesManager.Init();
        CorpseManager.Init();
        ItemManager.Init();
        new AlertManager();
        Singleton<PlayerManager>.Instance.Init();
        MonoSingleton<UIManager>.Instance.Init();
        // Startup continues in UIInitComplete once the UI manager raises onInitComplete.
        MonoSingleton<UIManager>.Instance.onInitComplete.AddListener(UIInitComplete);
    }

    private void UIInitComplete()
    {
        // Opens the main panel and closes the hero panel, then starts GameManager, whose
        // loading-stage events each just replace the progress label text.
        MonoSingleton<UIManager>.Instance.OpenPanel("MainPanel");
        MonoSingleton<UIManager>.Instance.ClosePanel(MonoSingleton<UIManager>.Instance.heroPanel);
        MonoSingleton<GameManager>.Instance.Init();
        MonoSingleton<GameManager>.Instance.onReadAutoBattle.AddListener(delegate ()
        {
            loadText.text = "读取自动战斗";
        });
        MonoSingleton<GameManager>.Instance.onReadSetup.AddListener(delegate ()
        {
            loadText.text = "读取设置";
        });
        MonoSingleton<GameManager>.Instance.onReadEquip.AddListener(delegate ()
        {
            loadText.text = "读取装备";
        });
        MonoSingleton<GameManager>.Instance.onCreateEquip.AddListener(delegate ()
        {
            loadText.text = "正在打造装备";
        });
        MonoSingleton<GameManager>.Instance.onReadSkill.AddListener(delegate ()
        {
            loadText.text = "读取技能";
        });
        MonoSingleton<GameManager>.Instance.onReadMission.AddListener(delegate ()
        {
            loadText.text = "读取关卡";
        });
        MonoSingleton<GameManager>.Instance.onReadHero.AddListener(delegate ()
        {
            loadText.text = "读取玩家";
        });
        MonoSingleton<GameManager>.Instance.onReadPlayer.AddListener(delegate ()
        {
            loadText.text = "读取玩家";
        });
        MonoSingleton<GameManager>.Instance.onReadGuide.AddListener(delegate ()
        {
            loadText.text = "读取引导";
        });
        MonoSingleton<GameManager>.Instance.onReadPet.AddListener(delegate ()
        {
            loadText.text = "读取宠物";
        });
        MonoSingleton<GameManager>.Instance.onReadPetSkill.AddListener(delegate ()
        {
            loadText.text = "读取宠物技能";
        });
        MonoSingleton<GameManager>.Instance.onReadAbility.AddListener(delegate ()
        {
            loadText.text = "读取升华";
        });
        MonoSingleton<GameManager>.Instance.onReadItem.AddListener(delegate ()
        {
            loadText.text = "读取物品";
        });
        MonoSingleton<GameManager>.Instance.onReadUnlock.AddListener(delegate ()
        {
            loadText.text = "读取解锁";
        });
        MonoSingleton<GameManager>.Instance.onAddPet.AddListener(delegate ()
        {
            loadText.text = "正在制造宠物";
        });
        MonoSingleton<GameManager>.Instance.onDressEquip1.AddListener(delegate ()
        {

            loadText.text = "正在安装鸡爪";
        });
        MonoSingleton<GameManager>.Instance.onDressEquip2.AddListener(delegate ()
        {

            loadText.text = "正在梳理鸡毛";
        });
        MonoSingleton<GameManager>.Instance.onDressEquip3.AddListener(delegate ()
        {
            loadText.text = "正在甩动鸡屁股";
        });
        // Only the completion event moves startup on; the other handlers touch nothing but
        // loadText.
        MonoSingleton<GameManager>.Instance.onReadComplete.AddListener(GameReadComplete);
    }
    /// <summary>
    /// 游戏读取资料完成
    /// </summary>
    private void GameReadComplete()
    {
        // Runs once all saved data is read: hides the loading screen and finishes the scene setup.
        loadBox.gameObject.SetActive(false);
        MonoSingleton<UIManager>.Instance.skillSynthesisPanel.formulaPlane.Init(true);
        // Replaces any inspector-assigned button with the battle panel's button before the click
        // handler is attached to it.
        shootBtn = MonoSingleton<UIManager>.Instance.battleUIPanel.shootBtn;
        // The shot of a secret stage, where the hero's attack is not automatic (MissionMediator.Event_CreateSecretMission).
        shootBtn.onClick.AddListener(() => PlayerManager.Instance.player.attackController.Attack());
        // Layout adaptation, ads, mission events and the HP object pre-creation run in this order,
        // after the loading box is gone.
        Adapt();
        InitAds();
        InitEvent();
        InitScene();
    }

    private void InitAds()
    {
        // The ad component is added at runtime, overwriting the serialized field.
        chuanShanJiaScript = gameObject.AddComponent<ChuanShanJiaScript>();

        // Finishing an ad resumes time and tweens and queues the next reward ad; onStart below
        // pauses them, so the two handlers bracket each ad.
        chuanShanJiaScript.onFinish.AddListener(value =>
        {
            PlayGame();
            chuanShanJiaScript.LoadRewardAd();
        });
        chuanShanJiaScript.onSkipped.AddListener(value =>
        {
        });
        chuanShanJiaScript.onStart.AddListener(value =>
        {
            PauseGame();
        });
        ADS.Init();
    }

    private void InitEvent()
    {
        // Each new mission shows its progress number through the sliding banner.
        MonoSingleton<MissionManager>.Instance.onCreateMission.AddListener(scene =>
        {
            ShowMissionEffect(MonoSingleton<MissionManager>.Instance.missionProgress);
        });
        MonoSingleton<MissionManager>.Instance.onSceneOver.AddListener(() =>
        {
            // Clears the effect container when a scene ends.
            effectBox.RemoveAll();
        });
        MonoSingleton<MissionManager>.Instance.onSecretMissionCreate.AddListener(scene =>
        {
            // A secret mission hides the equipment, effect and HP containers; onSceneStart shows
            // them again.
            equipBox.gameObject.SetActive(false);
            effectBox.gameObject.SetActive(false);
            hpBox.gameObject.SetActive(false);
        });
        MonoSingleton<MissionManager>.Instance.onSceneStart.AddListener(() =>
        {
            equipBox.gameObject.SetActive(true);
            effectBox.gameObject.SetActive(true);
            hpBox.gameObject.SetActive(true);
        });
    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData()
    {

        StarUtils.star = Resources.Load("Stage/Prize/Star1-5");
        StarUtils.star1 = Resources.Load("Stage/Prize/Star6-10");
        StarUtils.star2 = Resources.Load("Stage/Prize/Star11-15");
        // Rows are separated by ';' and hold three comma-separated numbers: needed experience, HP
        // and attack. A row without a comma, such as an empty one after a trailing ';', is skipped
        // but still counts toward i, so later rows keep their positions.
        string[] strArrayTotal = playerDataCode.text.Split(';');

        for (int i = 0; i < strArrayTotal.Length; i++)
        {
            if (strArrayTotal[i].Contains(","))
            {
                string[] strArray = strArrayTotal[i].Split(',');
                // Every 1000 rows make one grade: i = 0 gives grade 1, key 1; i = 999 gives grade
                // 1, key 1000; i = 1000 gives grade 2, key 1001.
                int grade = i / 1000 + 1;
                // The three player tables are created together, so checking playerNeedExp alone
                // covers all of them.
                if (!playerNeedExp.ContainsKey(grade))
                {
                    playerNeedExp[grade] = new Dictionary<int, BigInteger>();
                    playerHp[grade] = new Dictionary<int, BigInteger>();
                    playerAttack[grade] = new Dictionary<int, BigInteger>();
                }
                // BigInteger.Parse throws on a non-numeric field, and a row with fewer than three
                // fields throws on the index.
                playerNeedExp[grade][i + 1] = BigInteger.Parse(strArray[0]);
                playerHp[grade][i + 1] = BigInteger.Parse(strArray[1]);
                playerAttack[grade][i + 1] = BigInteger.Parse(strArray[2]);

            }
        }

        // Pet rows follow the same format and grade split as the player rows.
        strArrayTotal = petDataCode.text.Split(';');

        for (int i = 0; i < strArrayTotal.Length; i++)
        {
            if (strArrayTotal[i].Contains(","))
            {
                string[] strArray = strArrayTotal[i].Split(',');
                int grade = i / 1000 + 1;
                if (!petNeedExp.ContainsKey(grade))
                {
                    petNeedExp[grade] = new Dictionary<int, BigInteger>();
                    petHp[grade] = new Dictionary<int, BigInteger>();
                    petAttack[grade] = new Dictionary<int, BigInteger>();
                }
                petNeedExp[grade][i + 1] = BigInteger.Parse(strArray[0]);
                petHp[grade][i + 1] = BigInteger.Parse(strArray[1]);
                petAttack[grade][i + 1] = BigInteger.Parse(strArray[2]);

            }
        }
    }
    /// <summary>
    /// 适配
    /// </summary>
    private void Adapt()
    {
        // 特殊型号手机适配刘海
        if (Screen.width == 1125 && Screen.height == 2436)
        {
            // Subtracting (0, -40) raises the bottom edge by 40 units and subtracting (0, 70)
            // lowers the top edge by 70, leaving a margin at both ends; the scene gets 30 at the
            // bottom and 70 at the top.
            canvas.offsetMin -= new Vector2(0, -40);
            canvas.offsetMax -= new Vector2(0, 70);
            scene.offsetMin -= new Vector2(0, -30);
            scene.offsetMax -= new Vector2(0, 70);
        }
        else if (Screen.height > 2248 // 刘海屏适配
             || (Screen.width == 720 && Screen.height == 1560) // oppo r17适配
             )
        {
            // Reached only when the exact size above does not match; these screens lose 80 units
            // at the top only.
            canvas.offsetMax -= new Vector2(0, 80);
            scene.offsetMax -= new Vector2(0, 80);
        }
    }

    /// <summary>
    /// 测试宠物
    /// </summary>
    private void TestPet()
    {
        string code = "";

        SaveAsLocalFile("player", code);
    }

    private void SaveAsLocalFile(string key, string code)
    {
        // The file is named after the key inside Application.dataPath, joined with a backslash.
        // The first call creates it and later calls append to it rather than overwrite.
        string path = $"{UnityEngine.Application.dataPath}\\{key}.txt";

        if (!File.Exists(path))
        {
            StreamWriter writer = File.CreateText(path);
            writer.Write(code);
            writer.Close();
        }
        else
        {
            // 追加文本
            File.AppendAllText(path, code);
        }
    }

    private void InitScene()
    {
        // Pre-creates 300 HP prefab instances under hpBox and deactivates each one at startup.
        for (int i = 0; i < 300; i++)
        {
            var obj = ObjectProp.Instantiate("Effect/Hp/HPPreb", hpBox);
            obj.SetActive(false);
        }
    }
    public void ShowMissionEffect(int value)
    {
        // The number slides in from the right edge over 0.5 s, then after a 0.5 s delay slides out
        // past the left edge and hides. Both tweens target the same axis, and the delay keeps them
        // from overlapping.
        missionEffect.text = value.ToString();
        missionEffect.gameObject.SetActive(true);
        RectTransform missionRect = missionEffect.GetComponent<RectTransform>();
        missionRect.anchoredPosition = new Vector2(Screen.width, 0);
        missionRect.DOAnchorPosX(0, 0.5f);
        missionRect.DOAnchorPosX(-Screen.width, 0.5f).SetEase(Ease.InCirc).SetDelay(0.5f).OnComplete(() =>
        {
            missionEffect.gameObject.SetActive(false);
        });
        // The backing image grows to 100 units tall across the screen width, then shrinks to 0 on
        // the same 1 s timing and hides.
        missionEffectImage.gameObject.SetActive(true);
        missionEffectImage.DOSizeDelta(new Vector2(Screen.width, 100), 0.5f);
        missionEffectImage.DOSizeDelta(new Vector2(Screen.width, 0), 0.5f).SetEase(Ease.InCirc).SetDelay(0.5f).OnComplete(() =>
        {
            missionEffectImage.gameObject.SetActive(false);
        });

    }
    /// <summary>
    /// Returns c·(t/d)³ + b, a cubic curve from b at t = 0 to b + c at t = d. For t = 1, d = 2, c =
    /// 8, b = 0 it gives 8 × 0.125 = 1.
    /// </summary>
    public float aa(float t, float b, float c, float d)
    {
        var a = c;
        float s;
        t /= d;
        s = t;
        return a * s * t * t + b;
    }

    public float bb(float t, float b, float c, float d)
    {
        // Straight line from b to b + c as t goes from 0 to d; t = 1, d = 2, c = 8, b = 0 gives 4.
        return c * t / d + b;
    }

    public Rect sceneRect
    {
        // Rect of the scene area, read fresh on each access.
        get { return scene.GetComponent<RectTransform>().rect; }
    }

    float tt5 = 0;
    // Update is called once per frame
    int tt = 0;
    void Update()
    {
        tt++;
        // Keyboard shortcuts for testing. D toggles the DPS panel and P wipes every PlayerPrefs
        // entry. S, J, E, C and G grant items, pets, equipment, a card and gold. T sets the player
        // level to 10000.
        if (Input.GetKeyUp(KeyCode.D))
        {
            MonoSingleton<UIManager>.Instance.dpsPanel.gameObject.SetActive(!MonoSingleton<UIManager>.Instance.dpsPanel.gameObject.activeSelf);
        }
        if (Input.GetKeyUp(KeyCode.P))
        {
            PlayerPrefs.DeleteAll();
        }
        if (Input.GetKeyUp(KeyCode.S))
        {
            Singleton<PlayerManager>.Instance.AddItem("1201", BigInteger.Parse("10000000"));
            Singleton<PlayerManager>.Instance.AddItem("1101", BigInteger.Parse("9999999"));
            Singleton<PlayerManager>.Instance.AddItem("1102", BigInteger.Parse("9999999"));
            Singleton<PlayerManager>.Instance.AddItem("1103", BigInteger.Parse("9999999"));
            Singleton<PlayerManager>.Instance.AddItem("1104", BigInteger.Parse("9999999"));
            Singleton<PlayerManager>.Instance.AddItem("1001", BigInteger.Parse("200"));
            Singleton<PlayerManager>.Instance.AddItem("1002", BigInteger.Parse("200"));
            Singleton<PlayerManager>.Instance.AddItem("2001", BigInteger.Parse("200"));
        }
        if (Input.GetKeyUp(KeyCode.T))
        {
            Singleton<PlayerManager>.Instance.player.level = 10000;
        }
        if (Input.GetKeyUp(KeyCode.J))
        {
            Singleton<PlayerManager>.Instance.AddPet("373", 1);
            Singleton<PlayerManager>.Instance.AddPet("373", 1);
        }
        // K, Alpha1 and H act on key press; the others act on release.
        if (Input.GetKeyDown(KeyCode.K))
        {
            // Adds, at level 200, every skill whose level-1 instance is above grade 6, then every
            // artifact. An artifact that throws is logged by id and the loop continues.
            foreach (string skillId in SkillManager.skillIdList)
            {

                if (SkillManager.CreateSkill(skillId, 1).grade > 6)
                {
                    Singleton<PlayerManager>.Instance.skillCardController.AddSkill(skillId, 200).enabled = true;
                }
            }
            foreach (string artifactId in SkillManager.artifactList)
            {
                try
                {
                    Singleton<PlayerManager>.Instance.skillArtifactController.AddSkill(artifactId, 1).enabled = true;
                }
                catch
                {
                    Debug.Log(artifactId);
                }
            }
        }
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            Singleton<PlayerManager>.Instance.skillArtifactController.AddSkillLevel(SkillManager.GetSkillReward(SkillManager.GetArtifactReward(1, 3))[0].id, 1, false);
            Singleton<PlayerManager>.Instance.skillArtifactController.AddSkillLevel(SkillManager.GetSkillReward(SkillManager.GetArtifactReward(3, 6))[0].id, 1, false);

        }
        if (Input.GetKeyDown(KeyCode.H))
        {
            // Applies 1000 damage to the player's main body.
            player.mainBody.Hurt(BigInteger.Parse("1000"), 0, 0, null, null, null);
        }
        if (Input.GetKeyUp(KeyCode.E))
        {
            Singleton<PlayerManager>.Instance.AddEquip(EquipUtils.MakeEquip(EquipUtils.MakeEquip(6, 1, player.level)),
                true);
            Singleton<PlayerManager>.Instance.AddEquip(EquipUtils.MakeEquip(EquipUtils.MakeEquip(6, 2, player.level)),
            true);
            Singleton<PlayerManager>.Instance.AddEquip(EquipUtils.MakeEquip(EquipUtils.MakeEquip(6, 3, player.level)),
            true);
        }
        if (Input.GetKeyUp(KeyCode.C))
        {
            CardManager.CreateCard("9000", 1).Dress();
            MonoSingleton<UIManager>.Instance.heroPanel.propertyPlane.SetPlayer(Singleton<PlayerManager>.Instance.player);
        }
        if (Input.GetKeyUp(KeyCode.L))
        {

            void CaptureScreen()
            {
                // Saves Screenshot1.png, Screenshot2.png and so on, since tt1 is a float starting
                // at 1 that prints without decimals.
                ScreenCapture.CaptureScreenshot($"Screenshot{tt1}.png");
                tt1++;
            }
            CaptureScreen();
        }
        if (Input.GetKeyUp(KeyCode.G))
        {
            Singleton<PlayerManager>.Instance.AddGold(9999990);
        }
        if (Input.GetKeyUp(KeyCode.G))
        {
            // Shows a Unity ad only when the SDK is initialized and an ad is ready.
            if (UnityEngine.Advertisements.Advertisement.isInitialized)
            {
                if (UnityEngine.Advertisements.Advertisement.IsReady())
                {
                    UnityEngine.Advertisements.Advertisement.Show();
                }
            }
        }
    }

    public void AdvertisementShow(string id)
    {
        // Passes the placement id to the ad component and pauses the game; the resume comes from
        // the ad's onFinish handler set in InitAds.
        chuanShanJiaScript.OnUnityAdsReady(id);
        PauseGame();
    }

    public void AddHudText(Vector2 v, string hp, bool crit)
    {
        // Queues one HUD text record; nothing in this class removes entries from the list.
        HudTextData hudTextData = new HudTextData();
        hudTextData.point = v;
        hudTextData.hp = hp;
        hudTextData.crit = crit;
        hudTextDataList.Add(hudTextData);
    }

    /// <summary>
    /// 暂停游戏
    /// </summary>
    public void PauseGame()
    {
        // Zero time scale stops scaled time, and PauseAll also halts tweens, including ones that
        // ignore time scale.
        Time.timeScale = 0;
        DOTween.PauseAll();
    }
    /// <summary>
    /// 继续游戏
    /// </summary>
    public void PlayGame()
    {
        // Restores normal speed and resumes all paused tweens.
        Time.timeScale = 1;
        DOTween.PlayAll();
    }
}
/// <summary>
/// hud文字数据类
/// </summary>
public class HudTextData
{
    // 坐标
    public Vector2 point;
    // 文本
    public string hp;
    // 暴击
    public bool crit;
}
