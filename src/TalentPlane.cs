/*
 * Talent tree screen with four tabs, each holding a box of talent nodes. Clicking a node shows its
 * current level, effect and next-level preview, and enables upgrading when the node allows it.
 * Upgrade and reset clicks only raise onUpgrade and onReset; the listeners apply the change. After
 * an upgrade the details are redrawn. GetComponentsInChildren is used without includeInactive, so
 * which nodes are found or refreshed depends on which boxes are active at the time.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class TalentPlane : MonoBehaviour
{
    public Button talent1Btn;
    public Button talent2Btn;
    public Button talent3Btn;
    public Button talent4Btn;


    public GameObject talent1Box;
    public GameObject talent2Box;
    public GameObject talent3Box;
    public GameObject talent4Box;
    public GameObject tipsBox;

    public Text talentNameText;
    public Text talentValueText;

    public Button upgradeBtn;
    public Button resetBtn;
    public Text talentCountText;
    public Text talentResetCountText;

    public Sprite HuoSp;
    public Sprite BingSp;
    public Sprite LeiSp;
    public Sprite MaoxianSp;
    public Sprite ChongwuSp;
    public Sprite MorenSp;


    public TalentImage currentTalentImage;

    private TalentImage[] tis;
    private Talent talent;

    void Start()
    {
        talentNameText.text = "";
        talentValueText.text = "";
        // All four boxes are activated before InitTalentBox, so that GetComponentsInChildren finds
        // nodes in every tab. OpenTalentBox(1) then hides the other three.
        talent1Box.SetActive(true);
        talent2Box.SetActive(true);
        talent3Box.SetActive(true);
        talent4Box.SetActive(true);
        InitTalentBox();
        OpenTalentBox(1);
        talent1Btn.onClick.AddListener(() => { OpenTalentBox(1); });
        talent2Btn.onClick.AddListener(() => { OpenTalentBox(2); });
        talent3Btn.onClick.AddListener(() => { OpenTalentBox(3); });
        talent4Btn.onClick.AddListener(() => { OpenTalentBox(4); });
        upgradeBtn.onClick.AddListener(UpgradeClickHandle);
        resetBtn.onClick.AddListener(ResetClickHandle);
        UpdateTalent();
    }

    /// <summary>
    /// First hides every box, resets every tab button to the default sprite and slides it to x =
    /// -29.54 over 0.2 s. Then it shows the chosen box, gives its button its own sprite and slides
    /// it out to x = 1.15. A value outside 1–4 leaves all boxes hidden.
    /// </summary>
    void OpenTalentBox(int value)
    {
        #region 还原选择天赋按钮
        talent1Box.SetActive(false);
        talent2Box.SetActive(false);
        talent3Box.SetActive(false);
        talent4Box.SetActive(false);

        // 设置按钮图片
        talent1Btn.GetComponent<Image>().sprite = MorenSp;
        talent2Btn.GetComponent<Image>().sprite = MorenSp;
        talent3Btn.GetComponent<Image>().sprite = MorenSp;
        talent4Btn.GetComponent<Image>().sprite = MorenSp;

        // 设置按钮位置
        talent1Btn.GetComponent<RectTransform>().DOAnchorPosX(-29.54f, 0.2f);
        talent2Btn.GetComponent<RectTransform>().DOAnchorPosX(-29.54f, 0.2f);
        talent3Btn.GetComponent<RectTransform>().DOAnchorPosX(-29.54f, 0.2f);
        talent4Btn.GetComponent<RectTransform>().DOAnchorPosX(-29.54f, 0.2f);

        #endregion

        switch (value)
        {
            case 1:
                talent1Box.SetActive(true);
                // UpdateTalent runs after the box is activated, because it only reaches nodes in
                // active boxes.
                UpdateTalent();
                // 设置按钮图片
                talent1Btn.GetComponent<Image>().sprite = HuoSp;
                // 设置按钮位置
                talent1Btn.GetComponent<RectTransform>().DOAnchorPosX(1.150024f, 0.2f);
                break;
            case 2:
                talent2Box.SetActive(true);
                UpdateTalent();
                // 设置按钮图片
                talent2Btn.GetComponent<Image>().sprite = BingSp;
                // 设置按钮位置
                talent2Btn.GetComponent<RectTransform>().DOAnchorPosX(1.150024f, 0.2f);
                break;
            case 3:
                talent3Box.SetActive(true);
                UpdateTalent();
                // 设置按钮图片
                talent3Btn.GetComponent<Image>().sprite = LeiSp;
                // 设置按钮位置
                talent3Btn.GetComponent<RectTransform>().DOAnchorPosX(1.150024f, 0.2f);
                break;
            case 4:
                talent4Box.SetActive(true);
                UpdateTalent();
                // 设置按钮图片
                talent4Btn.GetComponent<Image>().sprite = MaoxianSp;
                // 设置按钮位置
                talent4Btn.GetComponent<RectTransform>().DOAnchorPosX(1.150024f, 0.2f);
                break;
        }
    }

    /// <summary>
    /// 初始化天赋栏
    /// </summary>
    void InitTalentBox()
    {
        // 获取所有天赋节点
        tis = GetComponentsInChildren<TalentImage>();
        foreach (var ti in tis)
        {
            ti.enable = true;
            // Only nodes collected here, across all four boxes, respond to clicks and are part of
            // the highlight reset.
            ti.onMouseUp.AddListener(TalentImageClickHandle);
        }
    }

    void TalentImageClickHandle(GameImage image)
    {
        currentTalentImage = image as TalentImage;
        TalentImage ti = image as TalentImage;
        ShowTalentHandle(ti);
    }

    void ShowTalentHandle(TalentImage ti)
    {
        foreach (var v in tis)
        {
            v.selectImage.gameObject.SetActive(false);
        }

        ti.selectImage.gameObject.SetActive(true);

        talent = TalentManager.GetTalent(ti.id);
        List<Skill> skills = PlayerManager.Instance.GetSkills(talent.id);
        // Uses the first of the player's skills with the talent's id; an empty list means the
        // talent is not learned yet.
        Skill skill = skills.Count > 0 ? skills[0] : null;

        talentNameText.text = SkillManager.GetSkillName(talent.id);

        if (skill == null)
        {
            talentValueText.text = "等级：0/" + talent.maxLevel;
            talentValueText.text += "\n";
            // An unlearned talent shows level 0 and previews the effect of a level-1 skill.
            skill = SkillManager.CreateSkill(talent.id, 1);
            skill.levelOriginal = 1;
            talentValueText.text += skill.valueTips;
        }
        else
        {
            talentValueText.text = "等级：" + skill.level + "/" + talent.maxLevel;
            talentValueText.text += "\n";
            talentValueText.text += skill.valueTips;

            talentValueText.text += "\n";
            talentValueText.text += "\n";
            talentValueText.text += "下一等级：";
            talentValueText.text += "\n";

            Skill nextSkill = SkillManager.CreateSkill(talent.id, 1);
            // The preview is built with levelOriginal set one higher. At level 2 of 5, for
            // example, the text shows "2/5" and the effects for level 3.
            nextSkill.levelOriginal = skill.level + 1;
            talentValueText.text += nextSkill.valueTips;
        }

        if (skill is IActiveSkill)
        {
            talentNameText.text += " <color=#FF7140>(主动技能)</color>";
        }

        // The upgrade button is enabled only for Can and disabled for Condition, None and Count.
        // Any other state leaves it as it was.
        if (ti.canUp == TalentCondition.Condition || ti.canUp == TalentCondition.None ||
            ti.canUp == TalentCondition.Count)
        {
            upgradeBtn.interactable = false;
        }

        if (ti.canUp == TalentCondition.Can)
        {
            upgradeBtn.interactable = true;
        }
    }

    public void UpdateTalent()
    {
        // 获取所有天赋节点
        TalentImage[] timgaes = GetComponentsInChildren<TalentImage>();
        // 获取所有天赋连接线
        TalentLine[] tilines = GetComponentsInChildren<TalentLine>();
        foreach (var v in timgaes)
        {
            v.UpdateTalent();
        }

        foreach (var v in timgaes)
        {
            v.UpdateTalent();
        }

        foreach (var v in tilines)
        {
            v.UpdateData();
        }

        // The reset button works only while the player holds at least one item with id "2001", and
        // its count is shown beside it.
        int ty = (int) PlayerManager.Instance.GetItemCount("2001");
        resetBtn.interactable = ty > 0;
        talentResetCountText.text = PlayerManager.Instance.GetItemCount("2001").ToString();
    }

    void OnEnable()
    {
        UpdateTalent();
    }

    void UpgradeClickHandle()
    {
        if (talent != null)
        {
            onUpgrade.Invoke(talent);
            // UnityEvent.Invoke runs listeners synchronously, so redrawing here shows the level
            // and button state after the upgrade listeners ran.
            ShowTalentHandle(currentTalentImage);
        }
    }

    void ResetClickHandle()
    {
        onReset.Invoke();
    }

    public TalentPlaneEvent onUpgrade { get; set; } = new TalentPlaneEvent();

    public class TalentPlaneEvent : UnityEvent<Talent>
    {
    }

    public TalentResetEvent onReset { get; set; } = new TalentResetEvent();

    public class TalentResetEvent : UnityEvent
    {
    }

    void Update()
    {
    }
}
