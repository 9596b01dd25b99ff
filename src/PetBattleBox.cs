/*
 * Manages the battle slots next to the shared pet list. SetCount collects the PetBattleImage
 * children of petBox once and marks the first count slots as open. Clicking a pet in the list puts
 * it into the first open, empty slot. Clicking a filled slot raises onRetreat and empties the
 * slot. After each change, the list hides every pet whose isFight flag is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class PetBattleBox : BasePetBox
{
    public class PetBattleBoxEvent : UnityEvent<Pet> { }
    public PetBattleBoxEvent onRetreat { get; set; } = new PetBattleBoxEvent();
    public Transform petBox;
    public List<PetBattleImage> list = new List<PetBattleImage>();
    void Awake()
    {
    }
    void OnEnable()
    {
        UpdatePetBox();
    }

    /// <summary>
    /// Clicking an empty slot does nothing. Listeners hear onRetreat before the slot is cleared and
    /// the list is refreshed, so they can update isFight first.
    /// </summary>
    void ClickHandle(PetBattleImage image)
    {
        if (image.pet == null)
        {
            return;
        }
        onRetreat.Invoke(image.pet);
        image.SetPet(null);
        UpdatePetBox();
    }
    public void ClickPetImage(PetShowImage p)
    {
        foreach (PetBattleImage image in list)
        {
            // Slots are tried in child order, so the pet goes to the lowest-index open slot that
            // is empty. If no such slot exists, nothing changes.
            if (image.isOpen && image.pet == null)
            {
                image.SetPet(p.pet);
                UpdatePetBox();
                break;
            }
        }
    }
    void UpdatePetBox()
    {
        // Visibility depends only on isFight, so listeners must update that flag before the list
        // is refreshed.
        foreach (PetImage i in petList)
        {
            i.gameObject.SetActive(!i.pet.isFight);
        }
    }
    public void SetCount(int count)
    {
        // The children are gathered only on the first call, so repeated calls do not add duplicate
        // click listeners.
        if (list.Count == 0)
        {
            foreach (Transform i in petBox)
            {
                PetBattleImage image = i.GetComponent<PetBattleImage>();
                image.onMouseClick.AddListener((value) => { ClickHandle(image); });
                list.Add(image);
            }
        }

        // Expects at least nine slots under petBox. With count 3, slots 0 to 2 are open and slots
        // 3 to 8 are closed.
        for (int i = 0; i < 9; i++)
        {
            list[i].isOpen = i < count;
        }
    }
}
