/*
 * Connects the store's buy and auto-buy events to unlocking. Each purchase runs UnlockHandle, then
 * hides the buy plane and refreshes both store planes. UnlockHandle spends the unlock cost and
 * records the pet or skill, or, when soulStone falls short, clears auto mode on both planes
 * instead.
 */
using UnityEngine;
using UnityEngine.Events;
using System;

public class StoreMediator : Mediator
{
    // Start is called before the first frame update
    void Start()
    {
        //在各个面板的start方法已经初始化完毕，这里只需要再绑定，触发事件
        InitPanelEvent();
        // Listeners are bound before onInitComplete fires.
        onInitComplete.Invoke(this);
    }

    void InitPanelEvent()
    {
        um.storePanel.storePlane.onBuy.AddListener(
            (TreasureItem value,string id) =>
            {
                UnlockHandle(value, id);
                // A manual buy also deselects box1; an auto-buy leaves the selection as it is.
                um.storePanel.storePlane.box1.select = false;
                um.storePanel.storePlane.buyTreasurePlane.gameObject.SetActive(false);
                um.storePanel.storePlane.UpdateBox();
                um.storePanel.storeSkillPlane.UpdateBox();
            }
        );

        um.storePanel.storePlane.onAutoBuy.AddListener(
            (TreasureItem value, string id) =>
            {
                UnlockHandle(value, id);
                um.storePanel.storePlane.buyTreasurePlane.gameObject.SetActive(false);
                um.storePanel.storePlane.UpdateBox();
                um.storePanel.storeSkillPlane.UpdateBox();
            }
        );

    }

    void UnlockHandle(TreasureItem value, string id)
    {
        if (pm.soulStone < pm.AbilityUnlockGold(id))
        {
            // When funds fall short nothing is unlocked, and auto mode is switched off on both
            // planes.
            um.storePanel.storePlane.isAuto = false;
            um.storePanel.storeSkillPlane.isAuto = false;
        }
        else
        {
            // The cost is deducted as item "1201" before the unlock is recorded.
            pm.SubItem("1201", pm.AbilityUnlockGold(id));
            if(value.isPet)
            {
                pm.AddUnlockPet(value.id);
                Alert.Show("解锁了" + PetManager.CreatePetModel(value.id).name);
            }
            else
            {
                pm.AddUnlockSkill(value.id);
                Alert.Show("解锁了" + SkillManager.CreateSkill(value.id).name);

                //额外增加技能
                if (value.id.StartsWith("A"))
                {
                    // Unlocked ids starting with "A" also gain one level through the skill ability
                    // controller.
                    pm.skillAbilityController.AddSkillLevel(value.id, 1, false);
                }
            }
           
            
        }
    }
}
