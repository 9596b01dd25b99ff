/*
 * Shows one skill slot and forwards pointer presses. SetSkill fills the slot with the skill's
 * level, sprite and experience fill, or shows a grey locked slot when the skill is null.
 * OnPointerDown raises onMouseDown with the stored skill, which may be null.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 技能图片
/// </summary>
public class PetSkillImage : MonoBehaviour, IPointerDownHandler
{
    public Image image;

    public Image lockImage;

    public Image fillImage;

    public class PetSkillImageEvent : UnityEvent<Skill>
    {

    }

    public PetSkillImageEvent onMouseDown { get; set; } = new PetSkillImageEvent();

    public GameObject levelObj;

    public Text levelText;

    public void SetSkill(Skill skill)
    {
        this.skill = skill;
        if (skill != null)
        {
            this.levelText.text = skill.level.ToString();
            this.image.color = Color.white;
            levelObj.SetActive(true);
            image.sprite = SkillManager.GetSkillSprite(skill.id);
            lockImage.gameObject.SetActive(false);
            // The fill is the ratio of exp to needExp, computed by BigIntegerUtils.Ratio.
            fillImage.fillAmount = BigIntegerUtils.Ratio(skill.exp, skill.needExp);
        }
        else
        {
            image.sprite = null;
            this.image.color = Color.gray;
            lockImage.gameObject.SetActive(true);
            this.levelText.text = "";
            levelObj.SetActive(false);
        }
    }

    public Skill skill;

    /// <summary>
    /// 单击事件
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerDown(PointerEventData eventData)
    {
        onMouseDown.Invoke(skill);
    }
}
