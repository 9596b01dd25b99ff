/*
 * Shows a choice of treasures, each either a pet or a skill, and reports the chosen one. SetId
 * rebuilds the item list from ids and selects the first item. Selecting an item shows a pet
 * property box for pets or a skill card otherwise, marks only that item as selected, and sets a
 * description text when expText exists. The enter button raises onClick with the current item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SelectTreasurePlane : MonoBehaviour
{
    public class SelectTreasurePlaneEvent : UnityEvent<TreasureItem> { }
    public SelectTreasurePlaneEvent onClick { get; set; } = new SelectTreasurePlaneEvent();

    public List<TreasureItem> itemList;

    public TreasureItem currentItem;
    public PetPropertyBox propertyBox;
    public SkillCard skillCard;
    public Text titleText;
    public UnityEngine.Object itemObject;
    public GameObject itemBox;
    public Text expText;
    public Button enterBtn;

    void Start()
    {
        enterBtn.onClick.AddListener(() =>
        {
            onClick.Invoke(currentItem);
        });
    }

    /// <summary>
    /// Fills the pet or skill view before switching which one is visible, so the view appears with
    /// its new content.
    /// </summary>
    void SelectItem(TreasureItem item)
    {
        if (item.isPet)
        {
            propertyBox.SetPetModel(PetManager.CreatePetModel(item.id));
        }
        else
        {
            skillCard.SetSkill(SkillManager.CreateSkill(item.id, 1), true);
        }
        propertyBox.gameObject.SetActive(item.isPet);
        skillCard.gameObject.SetActive(!item.isPet);

        // Clears the selection flag on every item before setting it on the chosen one, which keeps
        // exactly one item selected.
        foreach (TreasureItem i in itemList)
        {
            i.select = false;
        }
        currentItem = item;
        currentItem.select = true;
        if (expText != null)
        {
            if (currentItem.isPet)
            {
                PetRank(currentItem.id);
            }
            else
            {
                AbilityRank(currentItem.id);
            }
        }
    }

    /// <summary>
    /// Removes the old items from itemBox before creating new ones. Items built from an empty id
    /// are hidden but still kept in the list.
    /// </summary>
    public void SetId(List<string> ids)
    {
        itemBox.RemoveAll();
        itemList = new List<TreasureItem>();

        foreach (string i in ids)
        {
            TreasureItem item = (Instantiate(itemObject, itemBox.transform) as GameObject).GetComponent<TreasureItem>();
            itemList.Add(item);
            item.SetId(i);
            item.gameObject.SetActive(i != "");
            // Each lambda captures its own item, so every button selects the entry it belongs to.
            item.selectBtn.onClick.AddListener(() =>
            {
                SelectItem(item);
            });
        }

        // Requires ids to be non-empty. The first item is selected even when its id is empty and
        // the item is hidden.
        SelectItem(itemList[0]);
    }
    /// <summary>
    /// The checks are independent, so the last matching letter decides the text. An id containing
    /// both C and S gets the S text.
    /// </summary>
    void AbilityRank(string id)
    {
        if (id.Contains("C"))
        {
            expText.text = "解锁技能，战斗结束可以继承";
        }
        if (id.Contains("A"))
        {
            expText.text = "解锁能力，永久提升";
        }
        if (id.Contains("S"))
        {
            expText.text = "解锁神器，战斗中将会出现";
        }
    }
    void PetRank(string id)
    {
        expText.text = "解锁宠物，合成将会出现";
    }
}
