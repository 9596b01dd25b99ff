/*
 * Fills a player stats panel. SetPlayer runs from OnEnable each time the panel shows: it builds
 * two rich-text stat blocks, rebuilds the skill entry lists from the player's skill controllers,
 * and then forces vertical layout on the content size fitters. Update keeps only the exp and mp
 * bars and their labels live, scaling each bar from a full width that Init captures lazily, and it
 * hides the skill tip on any left click. CreateSkill instantiates one prefab per skill and hooks
 * its tip button to open skillTip for that skill. Gold has its own UpdateGold refresh, which
 * SetPlayer does not call.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class PropertyPlane : MonoBehaviour
{
    public Text text;
    public Text text1;
    public Text text2;
    public Text text3;
    public Text text4;
    public Text goldText;
    public Text skillListText;

    public GameObject artifactSkillBox;
    public GameObject activeSkillBox;
    public GameObject talentSkillBox;
    public GameObject passiveSkillBox;
    public GameObject equipSkillBox;
    public GameObject abilitySkillBox;
    public GameObject eyeSkillBox;
    public GameObject testSkillBox;

    public RectTransform expRect;
    public RectTransform mpRect;

    public Text expText;
    public Text mpText;

    /// <summary>
    /// Full widths of the exp and mp bars, read from the rects by Init. Zero means not yet
    /// captured, so Update keeps calling Init while either width is still zero.
    /// </summary>
    private float m_ExpWidth = 0;
    private float m_MpWidth = 0;

    public Button upgradeBtn;
    public Text needGoldText;

    public Button promotionBtn;

    public SkillTipPlane skillTip;

    public ContentSizeFitter csf01;
    public ContentSizeFitter csf0;
    public ContentSizeFitter csf1;
    public ContentSizeFitter csf2;
    public ContentSizeFitter csf3;
    public ContentSizeFitter csf4;

    public UnityEngine.Object playerSkillDataPreb;

    /// <summary>
    /// Player last passed to SetPlayer. Update skips all bar work while this is not set.
    /// </summary>
    private Player player;

    public void SetPlayer(Player player)
    {
        this.player = player;
        // Each text box gets one string built line by line. Every value goes through S so it is
        // tinted, while the labels stay plain.
        string str = "";
        
        str += Extension.L("PropertyPlane1") + ": " + S(player.level) + "\n";
        str += Extension.L("PropertyPlane2") + ": " + S(player.hp.Counting()) + "/" + S(player.hpMax.Counting()) + "\n";
        str += Extension.L("PropertyPlane3") + ": " + S((int)player.mp) + "/" + S(player.mpMax) + "\n";

        str += Extension.L("PropertyPlane4") + ": " + S(player.property.attack.bigValue.Counting()) + "\n";
        str += Extension.L("PropertyPlane5") + ": " + S(player.property.physicalAttack.value.P(100)) + "\n";
        str += Extension.L("PropertyPlane6") + ": " + S(player.property.fireAttack.value.P(100)) + "\n";
        str += Extension.L("PropertyPlane7") + ": " + S(player.property.iceAttack.value.P(100)) + "\n";
        str += Extension.L("PropertyPlane8") + ": " + S(player.property.thunderAttack.value.P(100)) + "\n";
        str += Extension.L("PropertyPlane9") + ": " + S(player.property.attackSpeed.value.ToString("f2")) + "\n";
        str += Extension.L("PropertyPlane10") + ": " + S(player.property.ballLife.value) + "\n";

        str += Extension.L("PropertyPlane11") + ": " + S(player.property.criticalChance.value.P(100)) + "\n";
        str += Extension.L("PropertyPlane12") + ": " + S(player.property.criticalDamage.value.P(100)) + "\n";
        str += Extension.L("PropertyPlane13") + ": " + S(player.property.reducesCooldown.value.P(100)) + "\n";
        
        text2.text = str;

        // o is the level-based coefficient used for every bracketed percentage below. The shown
        // reduction is 1 - o/(o + value), which equals value/(o + value). For example, o = 100 and
        // defense 100 give 1 - 100/200 = 0.5 before P(100) formats it. Unlike the other values,
        // these bracketed values are not tinted.
        var o = HurtData.DefenseCoefficient(player.level);
        str = "";
        str += "生命恢复: " + S(player.property.cureHP.value) + "\n";
        str += "魔法恢复: " + S(player.property.cureMP.value) + "\n";
        str += "免伤: " + S(player.property.injuryFree.value.P(100)) + "\n";
        str += "闪避: " + S(player.property.dodge.value.P(100)) + "\n";
        str += "生命吸取: " + S(player.property.suckHP.value.P(100)) + "\n";
        str += "能量消耗减少: " + S(player.property.reducesMPConsume.value.P(100)) + "\n";
        str += "金币额外获取: " + S(player.property.gainGold.value.P(100)) + "\n";
        str += "防御: " + S(player.property.defense.value) + "(" + (1 - o / (o + player.property.defense.value)).P(100) + ")\n";
        str += "格挡率: " + S(player.property.blockRate.value.P(100)) + "\n";
        str += "格挡值: " + S(player.property.blockValue.value.P(100)) + "\n";
        str += "物理抗性: " + S((int)player.property.physicalResistance.value) + "(" + (1 - o / (o + player.property.physicalResistance.value)).P(100) + ")\n";
        str += "火焰抗性: " + S((int)player.property.fireResistance.value) + "(" + (1 - o / (o + player.property.fireResistance.value)).P(100) + ")\n";
        str += "冰霜抗性: " + S((int)player.property.iceResistance.value) + "(" + (1 - o / (o + player.property.iceResistance.value)).P(100) + ")\n";
        str += "闪电抗性: " + S((int)player.property.thunderResistance.value) + "(" + (1 - o / (o + player.property.thunderResistance.value)).P(100) + ")\n";
        text4.text = str;

        skillListText.text = "";

        // Old skill entries are destroyed before the lists are refilled, so repeated SetPlayer
        // calls do not stack duplicates. Unity removes destroyed objects at the end of the frame,
        // not at once.
        foreach (Transform child in artifactSkillBox.transform) Destroy(child.gameObject);
        foreach (Transform child in activeSkillBox.transform) Destroy(child.gameObject);
        foreach (Transform child in passiveSkillBox.transform) Destroy(child.gameObject);
        foreach (Transform child in equipSkillBox.transform) Destroy(child.gameObject);
        foreach (Transform child in abilitySkillBox.transform) Destroy(child.gameObject);
        foreach (Transform child in eyeSkillBox.transform) Destroy(child.gameObject);
        foreach (Transform child in talentSkillBox.transform) Destroy(child.gameObject);
        foreach (Transform child in testSkillBox.transform) Destroy(child.gameObject);

        // Locked artifact and card skills are skipped. Card skills are split between the active
        // and passive boxes by SkillManager.IsActive on the skill id.
        foreach (var skill in player.skillArtifactController.skillList)
        {
            if(!skill.isLock) CreateSkill(artifactSkillBox.transform, skill);
        }
        
        
        foreach (var skill in player.skillCardController.skillList)
        {
            if (!skill.isLock)
            {
                CreateSkill(SkillManager.IsActive(skill.id) ? activeSkillBox.transform : passiveSkillBox.transform, skill);
            }
        }

        // Talent and arrow controller skills share talentSkillBox. Like ability skills, they are
        // added without a lock check.
        foreach (var skill in player.skillTalentController.skillList)
        {
            CreateSkill(talentSkillBox.transform, skill);
        }

        foreach (var skill in player.skillArrowController.skillList)
        {
            CreateSkill(talentSkillBox.transform, skill);
        }

        foreach (var skill in player.skillAbilityController.skillList)
        {
            CreateSkill(abilitySkillBox.transform, skill);
        }


        // Recomputes the fitted heights now rather than at the next layout pass, so the boxes
        // match the rebuilt lists.
        csf01.SetLayoutVertical();
        csf0.SetLayoutVertical();
        csf1.SetLayoutVertical();
        csf2.SetLayoutVertical();
        csf3.SetLayoutVertical();
        csf4.SetLayoutVertical();
    }

    public void UpdateGold()
    {
        goldText.text = "金币: " + S(Singleton<PlayerManager>.Instance.gold.Counting());
    }


    /// <summary>
    /// Wraps any value in a rich-text color tag via string.Format.
    /// </summary>
    private string S(object v)
    {
        return string.Format("<color=#FAFFAA>{0}</color>", v);
    }

    /// <summary>
    /// Spawns the skill prefab under t and binds the skill to it. The click listener reads
    /// data.skill at click time, so the tip shows whatever skill that entry holds then.
    /// </summary>
    void CreateSkill(Transform t, Skill skill)
    {
        PlayerSkillData data = (Instantiate(playerSkillDataPreb, t) as GameObject).GetComponent<PlayerSkillData>();
        data.SetSkill(skill);
        data.tipBtn.onMouseClick.AddListener((value) =>
        {
            skillTip.gameObject.SetActive(true);
            skillTip.SetSkill(data.skill);
        });
    }

    /// <summary>
    /// Captures the bars' full widths. This must run before Update first shrinks sizeDelta, or a
    /// partial width would be taken as full.
    /// </summary>
    void Init()
    {
        m_ExpWidth = expRect.sizeDelta.x;
        m_MpWidth = mpRect.sizeDelta.x;
    }

    /// <summary>
    /// Stats are a snapshot taken on enable, and the tip starts hidden each time.
    /// </summary>
    private void OnEnable()
    {
        this.SetPlayer(Singleton<PlayerManager>.Instance.player);

        skillTip.gameObject.SetActive(false);
    }

    private void OnDisable()
    {
        skillTip.gameObject.SetActive(false);
    }

    void Update()
    {
        if (!player)
        {
            return;
        }
        
        if (m_ExpWidth == 0 || m_MpWidth == 0)
        {
            Init();
        }
        
        // The exp bar width is the full width times the ratio from Ratio, and the height is kept.
        var v = new Vector2(m_ExpWidth * player.exp.Ratio(player.needExp), expRect.sizeDelta.y);
        expRect.sizeDelta = v;
        expText.text = player.exp.Counting() + " / " + player.needExp.Counting();

        // For example, a full width of 200 with mp 30 of mpMax 120 gives 200 * 0.25 = 50.
        v = new Vector2(m_MpWidth * (player.mp / (float)player.mpMax), mpRect.sizeDelta.y);
        mpRect.sizeDelta = v;
        mpText.text = (int)player.mp + " / " + player.mpMax;

        // Any left mouse press hides the tip, so it closes on the next click anywhere.
        if (Input.GetMouseButtonDown(0))
        {
            skillTip.gameObject.SetActive(false);
        }
    }
}
