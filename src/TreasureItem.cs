using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One choice in SelectTreasurePlane: a skill or a pet id, with its icon and a selection mark.
/// </summary>
public class TreasureItem : MonoBehaviour
{
    public Image image;
    public Image selectImage;
    public Text nameText;
    public Button selectBtn;
    public string id;
    public bool isPet;

    bool m_Select;
    public bool select
    {
        get { return m_Select; }
        set
        {
            m_Select = value;
            selectImage.gameObject.SetActive(value);
        }
    }

    public void SetId(string value)
    {
        id = value;
        if (id == "") return;
        isPet = PetManager.petIdList.Contains(id);
        image.sprite = isPet ? PetManager.GetPetHead(id) : SkillManager.GetSkillSprite(id);
        nameText.text = isPet ? PetManager.CreatePetModel(id).name : SkillManager.GetSkillName(id);
        select = false;
    }
}
