/*
 * Shows a skill's icon, name and level progress in a store list. SetSkill stores the skill and
 * fills the fixed fields, then UpdateData reads the player's matching skills and shows the
 * progress.
 */
using SelraLix.Core;
using SelraLix.Frame;
using SelraLix.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class StoreSkillDataBox : MonoBehaviour
{
    public SkillImage skillImage;
    public Text skillNameText;
    public Text expText;
    public Image fillExpImage;
    public Button upLevelBtn;
    public Button skillBtn;

    private Skill skill;

    // Start is called before the first frame update
    private void Start()
    {
        upLevelBtn.gameObject.SetActive(false);
        upLevelBtn.onClick.AddListener(() => { });
    }

    public void SetSkill(Skill skill)
    {
        this.skill = skill;
        skillImage.SetSkill(skill);
        skillNameText.text = skill.name;
        UpdateData();
    }

    public void UpdateData()
    {
        var skills = PlayerManager.Instance.GetSkills(skill.id);
        if (skills.Count > 0)
        {
            // Only the first owned entry is shown. For example, level 3 of 10 gives "3/10" and a
            // 0.3 fill.
            var itemSkill = skills[0];
            expText.text = itemSkill.level + "/" + itemSkill.maxLevel;
            fillExpImage.fillAmount = BigIntegerUtils.Ratio(itemSkill.level, itemSkill.maxLevel);
        }
        else
        {
            expText.text = 0 + "/" + skill.maxLevel;
            fillExpImage.fillAmount = BigIntegerUtils.Ratio(0, skill.maxLevel);
        }
    }

    private void OnEnable()
    {
        // OnEnable can run before SetSkill, and UpdateData would then dereference a null skill.
        if (skill != null)
        {
            UpdateData();
        }
    }
}
