/*
 * Shows one skill row: icon, name, "Lv." level, exp as "current/needed", and a fill bar set from
 * the ratio of exp to needed exp. Start hides the level-up button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PetSkillDataBox : MonoBehaviour
{
    public SkillImage skillImage;
    public Text skillNameText;
    public Text skillLevelText;
    public Text expText;
    public Image fillExpImage;
    public Button upLevelBtn;
    public Button skillBtn;

    public void SetSkill(Skill skill)
    {
        skillImage.SetSkill(skill);
        skillNameText.text = skill.name;
        skillLevelText.text = "Lv." + skill.level;
        expText.text = skill.exp + "/" + skill.needExp;
        fillExpImage.fillAmount = BigIntegerUtils.Ratio(skill.exp, skill.needExp);
    }

    private void Start()
    {
        upLevelBtn.gameObject.SetActive(false);
        upLevelBtn.onClick.AddListener(() =>
        {
        });
    }
}
