/*
 * Fills one equipment row: icon, name with level and grade colour, material and gold costs, skill
 * text and the item's main stats. Its sell and upgrade buttons are forwarded as events carrying
 * the equipment. AddEquip does all the filling, and SetIsEquip switches between the equipped label
 * and the sell button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class EquipPlaneData : MonoBehaviour
{
    public EquipImage equipImage;
    public Image image;
    public Text text;
    public Button btn;
    public Equip equip;
    public Text isEquipText;
    public Text goldText;
    public Image stuffimage;
    public Text stuff3Text;
    public Button sellBtn;
    public Button upgradeBtn;
    public Text skillText;


    public EquipPlaneDataEvent onSell { get; set; } = new EquipPlaneDataEvent();
    public EquipPlaneDataEvent onUpgrade { get; set; } = new EquipPlaneDataEvent();

    public void SetIsEquip(bool value)
    {
        // Unity reports a destroyed component as equal to null, so a call on a destroyed row does
        // nothing.
        if (this == null)
            return;

        isEquipText.gameObject.SetActive(value);

        sellBtn.gameObject.SetActive(!value);
    }

    public void AddEquip(Equip e)
    {
        equip = e;
        equipImage.equip = e;
        text.text = e.name + string.Format("( Lv.{0} )  ", e.level);
        text.color = EquipUtils.GetEquipColor(e.grade);
        StuffData data = EquipUtils.GetEquipStuff(e);

        stuff3Text.text = data.stuff3.ToString();
        goldText.text = data.stuff4.ToString();



        // Items that need none of this material hide its icon and count; this method never
        // reactivates them.
        if (data.stuff3 <= 0)
        {
            stuffimage.gameObject.SetActive(false);
            stuff3Text.gameObject.SetActive(false);
        }

        // The listeners read the equip field when clicked, so they report whichever item was last
        // passed in.
        sellBtn.onClick.AddListener(() =>
        {
            onSell.Invoke(equip);
        });

        upgradeBtn.onClick.AddListener(() =>
        {
            onUpgrade.Invoke(equip);
        });

        if (e.skill != null)
        {
            skillText.text = e.skill.valueTips;
        }
        else
        {
            skillText.text = "";
        }

        // Stats depend on the slot: 1 shows attack, 2 shows health and defense, 3 shows mana and
        // health. Values from the Big dictionaries are formatted with Counting.
        if (equip.parts == 1)
        {
            if (equip.propertyDictionary.ContainsKey("attack"))
            {
                text.text += ("攻击力：" + equip.propertyDictionary["attack"]);
            }
            if (equip.propertyDictionaryBig.ContainsKey("attack"))
            {
                text.text += ("攻击力：" + equip.propertyDictionaryBig["attack"].Counting());
            }
        }
        if (equip.parts == 2)
        {
            if (equip.propertyDictionaryBig.ContainsKey("maxHP"))
            {
                text.text += ("生命值：" + equip.propertyDictionaryBig["maxHP"].Counting());
            }
            if (equip.propertyDictionary.ContainsKey("defense"))
            {
                text.text += ("防御：" + equip.propertyDictionary["defense"]);
            }
        }
        if (equip.parts == 3)
        {
            if (equip.propertyDictionary.ContainsKey("maxMP"))
            {
                text.text += ("魔法值：" + equip.propertyDictionary["maxMP"]);
            }
            if (equip.propertyDictionaryBig.ContainsKey("maxHP"))
            {
                text.text += ("生命值：" + equip.propertyDictionaryBig["maxHP"].Counting());
            }
        }
    }

    //UI交互事件
    public class EquipPlaneDataEvent : UnityEvent<Equip>
    {

    }
}
