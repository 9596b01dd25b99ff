/*
 * Gives each child store image a random pet model, drawn with equal odds from the id list
 * PetManager returns for 4 or for 5, and sets its level to 500. Clicking an image opens the tips
 * panel's store view for that image's model.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PetStorePlane : MonoBehaviour
{
    PetStoreImage[] list;

    public Button exitBtn;

    void Start()
    {
        list = GetComponentsInChildren<PetStoreImage>();


        exitBtn.onClick.AddListener(() =>
        {
            gameObject.SetActive(false);
        });

        foreach (PetStoreImage image in list)
        {
            PetStoreImage ps = image;
            // Each listener captures its own image, so every click opens that image's model.
            image.onMouseClick.AddListener(value =>
            {
                UIManager.Instance.petTipsPanel.OpenStore(ps.petModel);
            });
        }

        UpdatePet();
    }

    public void UpdatePet()
    {
        foreach (PetStoreImage image in list)
        {
            string petId;
            // A Random.value below 0.5 picks the list for 4 and anything else the list for 5. The
            // integer Random.Range excludes its upper bound, so the index is valid for any
            // non-empty list.
            if (Random.value < 0.5f)
            {
                List<string> petList = PetManager.GetPetList(4);
                petId = petList[Random.Range(0, petList.Count)];
            }
            else
            {
                List<string> petList = PetManager.GetPetList(5);
                petId = petList[Random.Range(0, petList.Count)];
            }


            PetModel model = PetManager.CreatePetModel(petId);
            model.level = 500;
            image.petModel = model;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public PetTipsEvent onBuy { get; set; } = new PetTipsEvent();

    public class PetTipsEvent : UnityEngine.Events.UnityEvent<Pet> { }
}
