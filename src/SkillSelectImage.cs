using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Skill icon that can be picked. `select` is the display highlight (the one being looked at);
/// `Selection` is the choice that counts (e.g. a skill kept for the next run). A shop card also
/// shows its gold price.
/// </summary>
public class SkillSelectImage : SkillImage
{
    public GameObject selectImage;
    public GameObject selectionImage;
    public Text goldText;

    bool m_Select;
    public bool select
    {
        get { return m_Select; }
        set
        {
            m_Select = value;
            selectImage.SetActive(value);
        }
    }

    bool m_Selection;
    public bool Selection
    {
        get { return m_Selection; }
        set
        {
            m_Selection = value;
            selectionImage.SetActive(value);
        }
    }

    public bool ShowGold
    {
        set { goldText.gameObject.SetActive(value); }
    }

    public void SetGold(int gold)
    {
        goldText.text = gold.ToString();
        ShowGold = true;
    }
}
