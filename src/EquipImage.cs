/*
 * Shows an equipment icon: setting equip to null clears and hides the Image; otherwise it enables
 * it and loads the sprite from the path EquipUtils builds from the item's grade and parts.
 */
using UnityEngine;
using UnityEngine.UI;

public class EquipImage : GameImage
{
    private Equip _equip;
    public Equip equip
    {
        get { return _equip; }
        set
        {
            _equip = value;
            if (value == null)
            {
                GetComponent<Image>().sprite = null;
                GetComponent<Image>().enabled = (false);
                return;
            }
            GetComponent<Image>().enabled = (true);

            GetComponent<Image>().sprite = Resources.Load<Sprite>(EquipUtils.GetEquipImageUrl(value.grade, value.parts));
        }
    }
}
