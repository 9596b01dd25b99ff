/*
 * Fills one shop slot from a ShopVO, and the type string picks how the icon and name are built.
 * "pet" goes through PetManager by id, "equip" rebuilds the equip from its code to get a
 * grade-based image and color, and any other type, "skill" included, is shown as a skill with its
 * level. The price and the choice between buy button and sold mark come from vo.sell.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One slot of ShopPanel showing a ShopVO: icon, name, price, and a sold mark instead of the buy
/// button once bought.
/// </summary>
public class ShopItem : MonoBehaviour
{
    public Image image;
    public Text nameText;
    public Text goldText;
    public Button buyBtn;
    public GameObject sellImage;
    /// <summary>
    /// ShopPanel's buy listener reads this field when the button is clicked, so SetData must run
    /// before then.
    /// </summary>
    public ShopVO data;

    public void SetData(ShopVO vo)
    {
        data = vo;
        switch (vo.type)
        {
            case "pet":
                image.sprite = PetManager.GetPetHead(vo.id);
                nameText.text = PetManager.CreatePetModel(vo.id).name;
                break;
            case "equip":
                Equip equip = EquipUtils.MakeEquip(vo.code);
                image.sprite = Resources.Load<Sprite>(EquipUtils.GetEquipImageUrl(equip.grade, equip.parts));
                nameText.text = equip.name;
                nameText.color = EquipUtils.GetEquipColor(equip.grade);
                break;
            default:
                image.sprite = SkillManager.GetSkillSprite(vo.id);
                nameText.text = string.Format("{0} Lv.{1}", SkillManager.GetSkillName(vo.id), vo.level);
                break;
        }
        goldText.text = vo.gold.ToString();
        // Exactly one of the buy button and the sold mark is active at a time.
        buyBtn.gameObject.SetActive(!vo.sell);
        sellImage.SetActive(vo.sell);
    }
}
