/*
 * Battle screen panel that turns its buttons and skill slots into UnityEvents for outside
 * listeners, and shows the state passed to it. Awake wires the boss, exit and auto buttons and
 * every child PlayerSkillImage. It also matches the auto-battle box to MissionManager's flag and
 * subscribes to the mission's battle start, which lists that mission's skills and shows or hides
 * autoPlane. UpdateSkill fills the skill slots, and the click handler checks the lock it sets
 * before raising onUseSkill.
 */
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using LanlaVan.AI;

/// <summary>
/// 战斗界面
/// </summary>
public class BattleUIPanel : BasePanel
{
    public class BattleUIPanelEvent : UnityEvent { }
    public BattleUIPanelEvent onBossBtn { get; set; } = new BattleUIPanelEvent();
    public BattleUIPanelEvent onExitBtn { get; set; } = new BattleUIPanelEvent();
    public BattleUIPanelEvent onHeroBtn { get; set; } = new BattleUIPanelEvent();
    public BattleUIPanelEvent onAutoBtn { get; set; } = new BattleUIPanelEvent();


    public class BattleUIChangeBallEvent : UnityEvent<string> { }
    public BattleUIChangeBallEvent onChangeBall { get; set; } = new BattleUIChangeBallEvent();

    public class BattleUIUseSkillEvent : UnityEvent<SkillImage> { }
    public BattleUIUseSkillEvent onUseSkill { get; set; } = new BattleUIUseSkillEvent();

    // 场景文本
    public Text scoreText;
    public Text missionText;
    public GameObject goldBox;

    // boss
    public Transform bossHpBox;
    public Text bossName;
    public Image bossHpImg;

    // 进度条
    public GameObject progressBox;
    public Image progressImg;//总进度条
    public Image mpProgressImg;//能量进度条
    public Image expProgressImg;
    public Image hpProgressImg;//气血进度条
    public Text mpText;//当前能量
    public Text expText;
    public Text hpText;//当前气血
    public Text levelText;
    public Text countdownText;


    // 击杀文本
    public GameObject killBox;
    public Text killText;
    public Image expImage;
    public Button bossBtn;
    public Button exitBtn;
    public Text bossTime;
    public Text lifeText;
    public Dropdown selectBallDropdown;
    public GameObject skillBox;

    public float imgWidth;
    public RectTransform bossHpImgRectTransform;

    // 战斗界面的三个按钮 赛季站 闯关站 无尽站
    public Button shootBtn;
    public Button levelupBtn;//升级
    public Text levelupNeedText;
    public Button startBattleBtn;

    public PlayerSkillImage[] skillImageList;

    //自动闯关
    public Button autoBtn;//开启自动闯关按钮
    public GameObject autoBox;
    public GameObject autoPlane;//单独平面
    public Text factorText;//消耗文本
    void Awake()
    {
        bossBtn.onClick.AddListener(() => { onBossBtn.Invoke(); });
        exitBtn.onClick.AddListener(() => { onExitBtn.Invoke(); });

        // imgWidth keeps the boss HP bar's width as it is at Awake.
        imgWidth = bossHpImg.GetComponent<RectTransform>().sizeDelta.x;
        bossHpImgRectTransform = bossHpImg.GetComponent<RectTransform>();
        // Forces the score text's parent layout to be computed now instead of at the end of the
        // frame.
        LayoutRebuilder.ForceRebuildLayoutImmediate(scoreText.transform.parent.GetComponent<RectTransform>());

        // Only PlayerSkillImage components on active children are found, in hierarchy order.
        // UpdateSkill fills slots by this index, so reordering the children changes which slot
        // gets which skill.
        skillImageList = this.GetComponentsInChildren<PlayerSkillImage>();
        for (int i = 0; i < skillImageList.Length; i++)
        {
            skillImageList[i].onMouseClick.AddListener((image) =>
            {
                // A locked slot swallows the click, so onUseSkill only fires for slots that
                // UpdateSkill left unlocked.
                if ((image as PlayerSkillImage).isLock)
                {
                    return;
                }
                onUseSkill.Invoke(image as SkillImage);
            });
        }

        //自动战斗
        autoBtn.onClick.AddListener(() => { onAutoBtn.Invoke(); });
        
        //刷新动画
        UpdateAuto(MissionManager.Instance.autoBattle);

        //关卡进入
        MissionManager.Instance.onMissionOnBattle.AddListener(v =>
        {
            // The text is rebuilt from empty at each battle start, with one skill name per line
            // and a trailing newline; two mission skills named A and B give "A\nB\n".
            factorText.text = "";
            foreach (var item in v.sceneController.missionSkillList)
            {
                var skill = SkillManager.CreateSkill(item);
                factorText.text += skill.name + "\n";
            }
            
            // The plane shows only when the player's level is strictly above
            // Constant.autoBattleLevel; at exactly that level it stays hidden.
            autoPlane.SetActive(pm.player.level > Constant.autoBattleLevel);

        });
    }
    //运行自动闯关动画
    public void UpdateAuto(bool value)
    {
        if (value)
        {
            autoBox.SetActive(true);
        }
        else
        {
            autoBox.SetActive(false);
        }
    }
    /// <summary>
    /// Replaces every dropdown option with the given names in order and puts the first name in the
    /// caption, so the list must hold at least one name.
    /// </summary>
    void UpdateDropDownItem(List<string> showNames)
    {

        selectBallDropdown.options.Clear();

        Dropdown.OptionData item;
        for (int i = 0; i < showNames.Count; i++)
        {
            item = new Dropdown.OptionData();
            item.text = showNames[i];
            selectBallDropdown.options.Add(item);
        }


        selectBallDropdown.captionText.text = showNames[0];

    }
    List<BallChangeData> m_BallChangeDatas = new List<BallChangeData>();
    public void UpdateSkill(List<Skill> skills)
    {
        // A list of more than four skills is ignored as a whole and leaves every slot as it was.
        if (skills.Count > 4)
        {
            return;
        }
        var list = skillImageList;
        // Every slot is blanked first, so slots past the end of the list stay empty instead of
        // keeping an older skill.
        foreach (var item in list)
        {
            item.SetSkill("");
        }

        for (int i = 0; i < skills.Count; i++)
        {
            var item = skillImageList[i];
            item.SetSkill(skills[i], true);
            // A locked slot shows its unlock level, so unlockLevel 10 gives "10级"; the isLock flag
            // also makes the Awake click handler ignore the slot.
            if (skills[i].isLock)
            {
                item.isLock = true;
                item.lockText.text = string.Format("{0}级",skills[i].unlockLevel);
            }
            else
            {
                item.isLock = false;
            }
        }
    }
    void Update()
    {

    }
}
