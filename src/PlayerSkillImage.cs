/*
 * Skill icon for the player's skill bar that adds a cooldown overlay and an indicator for missing
 * MP.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSkillImage : SkillImage
{
    public Text cdText;
    public Image maskImage;
    public Image noMpImage;
    public Text lockText;
    private bool m_CanUse;
    public void SetSkill(Skill skill,bool canUse=true)
    {
        base.SetSkill(skill);
        if (skill == null)
        {
            image.sprite = null;
            image.gameObject.SetActive(false);
            maskImage.sprite = image.sprite;
        }
        else
        {
            image.gameObject.SetActive(true);
            image.sprite = SkillManager.GetSkillSprite(skill.id);
            maskImage.sprite = image.sprite;
            // m_CanUse is set only for a non-null skill; a null skill keeps the earlier value.
            m_CanUse = canUse;
        }

    }

    void Update()
    {
        if (skill == null) { return; }
        // The MP indicator is updated even when m_CanUse is false.
        noMpImage.gameObject.SetActive(skill.expendMp > skill.role.mp);
        if (m_CanUse == false) { return; }
        if (skill == null) { return; }
        if (!skill.isCooling)
        {
            maskImage.gameObject.SetActive(false);
        }
        else
        {
            maskImage.gameObject.SetActive(true);
            // Fill and text show the time left: with cooldown 10 and cooling 4, fill is 0.6 and
            // the text reads 6.
            maskImage.fillAmount = (skill.cooldown - skill.cooling) / skill.cooldown;
            cdText.text = Mathf.Ceil(skill.cooldown - skill.cooling).ToString();
        }
    }
}
