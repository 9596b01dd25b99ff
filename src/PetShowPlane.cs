/*
 * Fills a list box with every pet in PetManager.petIdList, shown unlocked at level 300. Clicking
 * one shows its properties with the upgrade, lock and unlock buttons hidden.
 */
using UnityEngine;

public class PetShowPlane : MonoBehaviour
{
    public PetPropertyBox petPropertyBox;
    public PetListBox petListBox;

    void Start()
    {
        foreach (string id in PetManager.petIdList)
        {
            // Each pet is created at level 1 and then raised to 300 for display.
            Pet pet = RoleFactory.GetPet(id, 1);
            pet.level = 300;
            PetShowImage petShowImage = petListBox.AddPet(pet);
            petShowImage.isLock = false;
            petShowImage.onMouseClick.AddListener((GameImage value) =>
            {
                PetShowImage ps = value as PetShowImage;
                petPropertyBox.SetPet(ps.pet);
                petPropertyBox.upLevelBtn.gameObject.SetActive(false);
                petPropertyBox.lockBtn.gameObject.SetActive(false);
                petPropertyBox.unlockBtn.gameObject.SetActive(false);
            });
        }
    }
}
