using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Skill icon: shows a skill's sprite and, optionally, its level; can be locked (overlay) or
/// disabled (grey). The child objects come from the prefab; a prefab without a level text or lock
/// overlay just doesn't show them.
/// </summary>
public class SkillImage : GameImage
{
    public Text levelText;
    public GameObject lockImage;

    public Skill skill { get; protected set; }

    bool m_ShowLevel = true;
    /// <summary>
    /// Off where the level is shown beside the icon instead.
    /// </summary>
    public bool isShowLevel
    {
        get { return m_ShowLevel; }
        set
        {
            m_ShowLevel = value;
            UpdateLevel();
        }
    }

    bool m_Lock;
    public bool isLock
    {
        get { return m_Lock; }
        set
        {
            m_Lock = value;
            if (lockImage == null)
                return;
            lockImage.SetActive(value);
        }
    }

    bool m_Disable;
    /// <summary>
    /// Greys the icon out, e.g. a formula ingredient the player doesn't have.
    /// </summary>
    public bool isDisable
    {
        get { return m_Disable; }
        set
        {
            m_Disable = value;
            if (value)
                SetGray();
            else
                Recovery();
        }
    }

    /// <summary>
    /// A null skill empties the icon.
    /// </summary>
    public void SetSkill(Skill skill)
    {
        this.skill = skill;
        image.sprite = skill == null ? null : SkillManager.GetSkillSprite(skill.id);
        image.color = skill == null ? Color.clear : Color.white;
        UpdateLevel();
    }

    /// <summary>
    /// Shows a new level 1 skill of this id; an empty id empties the icon.
    /// </summary>
    public void SetSkill(string id)
    {
        SetSkill(id == "" ? null : SkillManager.CreateSkill(id));
    }

    void UpdateLevel()
    {
        if (levelText == null)
            return;
        levelText.gameObject.SetActive(m_ShowLevel && skill != null);
        levelText.text = skill == null ? "" : "Lv." + skill.level;
    }
}
