/*
 * Shows a single battle slot, with the pet's head sprite and a text that appears only while the
 * slot is closed.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetBattleImage : GameImage
{
    public Image petImage;
    public Text text;
    public Pet pet;

    /// <summary>
    /// Passing null hides the head image. Otherwise the head sprite is looked up from the pet's
    /// modelResourcesId.
    /// </summary>
    public void SetPet(Pet value)
    {
        pet = value;
        if (pet == null)
        {
            petImage.gameObject.SetActive(false);
        }
        else
        {
            petImage.sprite = PetManager.GetPetHead(pet.modelResourcesId);
            petImage.gameObject.SetActive(true);
        }
    }
    private bool m_IsOpen;
    /// <summary>
    /// Opening or closing a slot never changes its pet. The head image follows whether a pet is
    /// present, and only the text depends on the open state.
    /// </summary>
    public bool isOpen
    {
        get { return m_IsOpen; }
        set
        {
            m_IsOpen = value;
            if (value)
            {
                petImage.gameObject.SetActive(pet != null);
                text.gameObject.SetActive(false);
            }
            else
            {
                petImage.gameObject.SetActive(pet != null);
                text.gameObject.SetActive(true);
            }
        }
    }

}
