/*
 * Connects the eyes panel to the game flow. A phase event from mm opens the eyes panel together
 * with the hero panel and loads the data for that value. A chosen option is paid for and its skill
 * added before the panel switches to its finished state, and leaving the panel moves on to
 * Phase_MissionComplete.
 */
using Article;
using Battle;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;
using LanlaVan.Utils;

public class EyesMediator : Mediator
{
    private void Start()
    {
        // 初始化事件
        InitPanelEvent();

        onInitComplete.Invoke(this);
    }

    private void InitPanelEvent()
    {
        

        um.eyesPanel.onSelectSkill.AddListener((eo) => {

            // An empty payType means the option is free; a payType other than "gold" or "pet" is
            // not charged either.
            if (eo.payType != "")
            {
                if (eo.payType == "gold")
                {
                    // When SubGold returns false the handler stops, so no skill is added and
                    // OperationOver is not called.
                    if (Singleton<PlayerManager>.Instance.SubGold(BigInteger.Parse(eo.payCount)))
                    {

                    }
                    else
                    {
                        return;
                    }
                }
                if (eo.payType == "pet")
                {
                    
                    // payCount must be a valid integer here, since int.Parse throws otherwise.
                    var count = int.Parse(eo.payCount);
                    var petList = new List<Pet>();
                    foreach (var item in Singleton<PlayerManager>.Instance.petList)
                    {
                        if (item.isFight==false)
                        {
                            petList.Add(item);
                        }
                    }
                    // Only pets that are not fighting can be taken. Each pick is removed from the
                    // candidate list, so with payCount 2 and three resting pets, two different
                    // pets are lost. With only one resting pet, nothing is taken and the choice is
                    // refused.
                    if (petList.Count >= count)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            var pet = petList[Random.Range(0, petList.Count)];
                            petList.Remove(pet);
                            Singleton<PlayerManager>.Instance.RemovePet(pet);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            if (!string.IsNullOrEmpty(eo.skill))
            {
                pm.player.skillEyeController.AddSkill(eo.skill);

            }
                
            um.eyesPanel.OperationOver();
            
        });
        mm.onPhaseEyes.AddListener(value => {
            um.OpenPanel(um.eyesPanel);
            um.OpenPanel(um.heroPanel);
            um.eyesPanel.SetData(EyesManager.GetEyesData(value));

        });
        um.eyesPanel.onExit.AddListener((value) =>
        {
            mm.Phase_MissionComplete();
        });
    }

}
