using System.Collections.Generic;

/// <summary>
/// Shop phase: the shop node (skill or pet shop, both through onPhaseSkillShop) opens ShopPanel
/// with ShopManager's items; a bought item is paid in gold, handed over and marked sold; leaving
/// completes the node.
/// </summary>
public class ShopMediator : Mediator
{
    void Start()
    {
        mm.onPhaseSkillShop.AddListener(code =>
        {
            um.OpenPanel(um.shopPanel);
            um.shopPanel.SetShop(Singleton<ShopManager>.Instance.currentShopItem);
        });
        um.shopPanel.onBuy.AddListener(Buy);
        um.shopPanel.onExit.AddListener(() =>
        {
            um.ClosePanel(um.shopPanel);
            // Skill shop goes on to the bought skills (todo) or the embattle, pet shop to the embattle.
            mm.Phase_MissionComplete();
        });
        onInitComplete.Invoke(this);
    }

    void Buy(ShopVO vo)
    {
        if (vo.sell || !pm.SubGold(vo.gold)) return;
        switch (vo.type)
        {
            case "pet":
                PetVO pet = PetVO.Parse(vo.code);
                pm.AddPet(pet.id, pet.level);
                break;
            case "equip":
                pm.AddEquip(EquipUtils.MakeEquip(vo.code));
                break;
            default:
                pm.AddTodoSkill(new List<Skill> { SkillManager.CreateSkill(SkillVO.Parse(vo.code)) });
                break;
        }
        Singleton<ShopManager>.Instance.SellShopItem(vo);
        um.shopPanel.SetShop(Singleton<ShopManager>.Instance.currentShopItem);
    }
}
