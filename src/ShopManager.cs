/*
 * Keeps the nine current shop offers and builds new ones. UpdateShopItem refills every slot with a
 * pet offer or a skill offer, each carrying an id, a gold price and a serialized code of the item.
 * SellShopItem only flags an offer as sold. Both raise onChange, while the code property saves and
 * restores the offers as a JSON list of ShopVO strings without raising it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 商店管理器
/// </summary>
public class ShopManager : Singleton<ShopManager>
{
    // 当前商店项目列表
    public ShopVO[] currentShopItem;
    public ShopManagerEvent onChange { get; set; } = new ShopManagerEvent();

    /// <summary>
    /// 出售商店物品
    /// </summary>
    /// <param name="value"></param>
    public void SellShopItem(ShopVO value)
    {
        // The offer stays in its slot; only the sell flag changes.
        value.sell = true;
        onChange.Invoke();
    }

    /// <summary>
    /// 换一批商店项目
    /// </summary>
    public void UpdateShopItem(ShopType type)
    {
        // The array is allocated on first use and reused afterwards, so every refresh overwrites
        // all nine slots in place.
        if (currentShopItem == null)
        {
            currentShopItem = new ShopVO[9];
        }
        for (int i = 0; i < 9; i++)
        {
            // Any type other than pet yields skill offers.
            if (type == ShopType.pet)
            {
                currentShopItem[i] = CreatePetShopVO();
            }
            else
            {
                currentShopItem[i] = CreateSkillShopVO();
            }
        }
        onChange.Invoke();
    }


    public string code
    {
        get
        {
            ShopsVO shopsVO = new ShopsVO();
            // Requires currentShopItem to be filled first. Each offer is turned into its string
            // form by ShopVO.Parse, and the strings are wrapped in a ShopsVO for JsonUtility.
            shopsVO.list = new string[currentShopItem.Length];
            for (int i = 0; i < currentShopItem.Length; i++)
            {
                shopsVO.list[i] = ShopVO.Parse(currentShopItem[i]);
            }
            return JsonUtility.ToJson(shopsVO);
        }
        set
        {
            // An empty string or a JSON object with no list leaves the current offers as they are.
            if (value == "")
            {
                return;
            }
            ShopsVO shopsVO = JsonUtility.FromJson<ShopsVO>(value);
            if (shopsVO.list == null)
            {
                return;
            }
            // Exactly nine slots are rebuilt from list[0..8], so a saved list needs at least nine
            // entries; no change event is raised.
            currentShopItem = new ShopVO[9];
            for (int i = 0; i < currentShopItem.Length; i++)
            {
                currentShopItem[i] = ShopVO.Parse(shopsVO.list[i]);
            }
        }
    }
    /// <summary>
    /// 创造宠物商店VO
    /// </summary>
    public ShopVO CreatePetShopVO()
    {
        ShopVO shopVO = new ShopVO();
        // The first Extension.R(0.5f) call that returns true picks the tier: tier 1 costs 2 gold
        // and tier 2 costs 5. Tier 3, reached when neither call does, costs 15.
        if (Extension.R(0.5f))
        {
            // 白色
            List<string> petIdList = PetManager.GetPetList(1);
            shopVO.id = petIdList[Random.Range(0, petIdList.Count)];
            shopVO.gold = 2;
        }
        else if (Extension.R(0.5f))
        {
            // 绿色
            List<string> petIdList = PetManager.GetPetList(2);
            shopVO.id = petIdList[Random.Range(0, petIdList.Count)];
            shopVO.gold = 5;
        }
        else
        {
            // 蓝色
            List<string> petIdList = PetManager.GetPetList(3);
            shopVO.id = petIdList[Random.Range(0, petIdList.Count)];
            shopVO.gold = 15;
        }
        // The pet is stored as a PetVO at the player's current level, serialized with JsonUtility.
        PetVO petVO = new PetVO();
        petVO.id = shopVO.id;
        petVO.level = Singleton<PlayerManager>.Instance.player.level;
        shopVO.code = JsonUtility.ToJson(petVO);
        shopVO.type = "pet";
        return shopVO;
    }

    /// <summary>
    /// 创造技能商店VO
    /// </summary>
    public ShopVO CreateSkillShopVO()
    {
        ShopVO shopVO = new ShopVO();
        // 先判断是否克山或者主角技能
        if (Extension.R(0f))
        {
            int color;
            if (Extension.R(0.7f))
            {
                color = 1;
                shopVO.gold = 100;
            }
            else if (Extension.R(0.9f))
            {
                color = 2;
                shopVO.gold = 400;
            }
            else
            {
                color = 3;
                shopVO.gold = 800;
            }
            // Equipment offers take color 1, 2 or 3 with prices 100, 400 or 800, a Random.Range(1,
            // 4) slot of 1 to 3, and the player's level.
            Equip equip = EquipUtils.MakeEquip(EquipUtils.MakeEquip(color, Random.Range(1, 4), Singleton<PlayerManager>.Instance.player.level));
            shopVO.code = equip.code;
            shopVO.type = "equip";
        }
        else
        {
            float card1Rate = 0;
            float card2Rate = 0;
            float card3Rate = 0;
            float card4Rate = 0;
            // The shop grade from the player's property selects the four tier rates; a grade below
            // 1 matches no case and leaves every rate at 0.
            int grade = (int)Singleton<PlayerManager>.Instance.player.property.skillShopGrade.value;
            switch (grade)
            {
                case 1:
                    card1Rate = 0.4f;
                    card2Rate = 0.3f;
                    card3Rate = 0.2f;
                    break;
                case 2:
                    card1Rate = 0.3f;
                    card2Rate = 0.4f;
                    card3Rate = 0.5f;
                    break;
                case 3:
                    card1Rate = 0.4f;
                    card2Rate = 0.5f;
                    card3Rate = 0.6f;
                    card4Rate = 0.1f;
                    break;
                case 4:
                    card1Rate = 0.45f;
                    card2Rate = 0.55f;
                    card3Rate = 0.65f;
                    card4Rate = 0.15f;
                    break;
            }
            if (grade > 4)
            {
                //超出4阶， 每阶按照相应比例降低6、7卡出现率，增加高阶卡出现率
                for (int i = 0; i < 20 && i <= grade - 5; i++)
                {
                    // Each pass overwrites the rates, so only the last i = min(grade - 5, 19)
                    // counts. Grade 7 ends at i = 2 with 0.51, 0.71, 0.61 and 0.19. Grade 24 or
                    // higher stops at i = 19 with 0.17, 0.37, 0.27 and 0.53.
                    card1Rate = 0.55f - i * 0.02f;
                    card2Rate = 0.75f - i * 0.02f;
                    card3Rate = 0.65f - i * 0.02f;
                    card4Rate = 0.15f + i * 0.02f;
                }
            }
            // Tiers are tried from the highest down, card4Rate first, and the first Extension.R
            // call that returns true wins; when none does, a tier-4 card is offered.
            if (Extension.R(card4Rate))
            {
                // 生成8卡
                shopVO.id = SkillManager.card8List[Random.Range(0, SkillManager.card8List.Count)];
                // Random.Range(1, 5) gives a level of 1 to 4, and the price is base × 2 × (1 + 0.2
                // × level); level 1 here gives 1600 × 1.2 = 1920.
                shopVO.level = Random.Range(1, 5);
                shopVO.gold = (int)(800 * 2 * (1 + shopVO.level * 0.2f));

            }
            else if (Extension.R(card3Rate))
            {
                // 生成7卡
                shopVO.id = SkillManager.card7List[Random.Range(0, SkillManager.card7List.Count)];
                shopVO.level = Random.Range(1, 5);
                shopVO.gold =  (int)(630 * 2 * (1 + shopVO.level * 0.2f));
            }
            else if (Extension.R(card2Rate))
            {
                // 生成6卡
                shopVO.id = SkillManager.card6List[Random.Range(0, SkillManager.card6List.Count)];
                shopVO.level = Random.Range(1, 5);
                shopVO.gold = (int)(480 * 2 * (1 + shopVO.level * 0.2f));
            }
            else if (Extension.R(card1Rate))
            {
                // 生成5卡
                shopVO.id = SkillManager.card5List[Random.Range(0, SkillManager.card5List.Count)];
                shopVO.level = Random.Range(1, 5);
                shopVO.gold = (int)(350 * 2 * (1 + shopVO.level * 0.2f));
            }
            else
            {
                // 生成4卡
                shopVO.id = SkillManager.card4List[Random.Range(0, SkillManager.card4List.Count)];
                shopVO.level = Random.Range(1, 5);
                shopVO.gold = (int)(240 * 2 * (1 + shopVO.level * 0.2f));
            }
            // The skill is built at the rolled level and stored in its SkillVO string form.
            shopVO.code = SkillVO.Parse(SkillManager.CreateSkill(shopVO.id, shopVO.level));
            shopVO.type = "skill";
        }
        return shopVO;
    }

    public class ShopManagerEvent : UnityEvent
    {

    }
}
