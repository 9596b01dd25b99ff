/*
 * Lets the player choose two pets from the shared list to compose. The list is filtered to the
 * grade of whichever pet is chosen. ClickPetImage fills slot one, or slot two once slot one holds
 * a pet. Releasing the mouse on a slot empties it. The compose button raises onCompose only when
 * both slots are filled. After each change, UpdateShowPet filters the list by grade and marks the
 * chosen pets as selected.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PetComposeBox : BasePetBox
{
    public Button composeBtn;
    public PetImage petImage1;
    public PetImage petImage2;
    public PetImage petImageCompose;

    /// <summary>
    /// Listeners receive the pets in slot one and slot two, in that order.
    /// </summary>
    public class PetPlaneEvent : UnityEvent<Pet, Pet> { }
    public PetPlaneEvent onCompose { get; set; } = new PetPlaneEvent();

    void Start()
    {
        composeBtn.onClick.AddListener(() =>
        {
            // Only raises onCompose when both slots hold a pet. The list refresh runs in either
            // case.
            if (petImage1.pet && petImage2.pet)
            {
                onCompose.Invoke(petImage1.pet, petImage2.pet);
            }
            UpdateShowPet();

        });
        petImage1.onMouseUp.AddListener((value) =>
        {
            petImage1.pet = null;
            UpdateShowPet();
        });
        petImage2.onMouseUp.AddListener((value) =>
        {
            petImage2.pet = null;
            UpdateShowPet();
        });
    }
    void OnEnable()
    {
        // Every enable shows the whole pet list again, but any pets already in the slots are kept.
        ShowPetByLevel(0);
    }
    public void ClickPetImage(PetShowImage p)
    {
        if (petImage1.pet == null)
        {
            // Slot one refuses the pet already in slot two, so the same pet cannot fill both
            // slots.
            if ((petImage2 != null && petImage2.pet != p.pet) || petImage2 == null)
            {
                petImage1.pet = p.pet;
            }
            petImageCompose.pet = null;
        }
        else if (petImage1.pet)
        {
            if (petImage1.pet != p.pet)
            {
                petImage2.pet = p.pet;
            }
            petImageCompose.pet = null;
        }
        UpdateShowPet();
    }

    /// <summary>
    /// When both slots are filled, none of the branches run and the grade filter is left as it is.
    /// </summary>
    private void UpdateShowPet()
    {
        if (petImage1.pet == null && petImage2.pet != null)
        {
            ShowPetByLevel(petImage2.pet.grade);
        }
        if (petImage1.pet != null && petImage2.pet == null)
        {
            ShowPetByLevel(petImage1.pet.grade);
        }
        if (petImage1.pet == null && petImage2.pet == null)
        {
            ShowPetByLevel(0);
        }
        foreach (PetShowImage p in petList)
        {
            if ((petImage1 != null && p.pet == petImage1.pet) || (petImage2 != null && p.pet == petImage2.pet))
            {
                p.select = true;
            }
            else
            {
                p.select = false;
            }
        }
    }
    /// <summary>
    /// A grade of 0 shows every pet. Any other grade only hides pets whose grade differs and never
    /// re-shows pets, so a return to grade 0 is needed to bring hidden pets back.
    /// </summary>
    public void ShowPetByLevel(int g)
    {
        if (g == 0)
        {
            foreach (PetShowImage p in petList)
            {
                p.gameObject.SetActive(true);
            }
        }
        else
        {
            foreach (PetImage p in petList)
            {
                if (g != p.pet.grade)
                {
                    p.gameObject.SetActive(false);
                }
            }
        }
    }
}
