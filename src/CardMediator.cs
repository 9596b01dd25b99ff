/*
 * Mediator that reports itself through onInitComplete at Start and builds the card choice.
 * OnIntoCardPanelHandle fills um.cardPanel with card boxes, and a click on a box's select button
 * goes to OnClickCardBoxHandle, which equips that card, closes the panel and runs action if one is
 * set.
 */
using Article;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using LanlaVan.Utils;

public class CardMediator : Mediator
{
    UnityAction action;

    void Start()
    {
        // 初始化事件
        InitPanelEvent();

        onInitComplete.Invoke(this);


    }

    private void InitPanelEvent()
    {




    }

    void OnIntoCardPanelHandle()
    {
        // Old card boxes are destroyed first so the panel does not keep the cards of an earlier
        // round.
        foreach (Transform item in um.cardPanel.box.transform)
        {
            Destroy(item.gameObject);
        }
        var list = new List<string>();
        list.Add("9000");
        list.Add("9000");
        // When Extension.R(0.05f) returns true, random ids from CardManager.cardIdList, repeats
        // allowed, fill positions 2 up to cardShowCount; with cardShowCount 5 that adds three ids
        // for five cards. Otherwise a third copy of the fixed id is added.
        if (LanlaVan.Utils.Extension.R(0.05f))
        {
            for (int i = 2; i < pm.player.property.cardShowCount.value; i++)
            {
                var randomindex = UnityEngine.Random.Range(0, CardManager.cardIdList.Count);
                var id = CardManager.cardIdList[randomindex];
                list.Add(id);
            }
        }
        else
        {

            list.Add("9000");
        }
        foreach (var item in list)
        {

            var card = CardManager.CreateCard(item);
            card.role = pm.player;
            var box = um.cardPanel.SetCard(card);
            box.selectBtn.gameObject.SetActive(true);
            // Each closure holds the card of its own iteration, so every button equips the card
            // shown on it.
            box.selectBtn.onClick.AddListener(() =>
            {
                OnClickCardBoxHandle(card);
            });


        }

    }

    private void OnClickCardBoxHandle(Card card)
    {
        card.role = pm.player;
        card.Dress();
        um.ClosePanel(um.cardPanel);
        action?.Invoke();
    }
}
