/*
 * Switches an altar panel among three sub-panels (store, pet property list and synthesis) and sets
 * the title text to match each one. Start wires the three tab buttons and relays
 * synthesisPetPlane's pet arrays out through onSynthesisPet. It also fills the handbook list with
 * one pet for each id in PetManager.petIdList. Clicking a handbook entry raises onClickHandBookPet
 * and shows that pet in the property box. OnEnable resets the view to the synthesis tab each time
 * the panel is shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AltarPlane : MonoBehaviour {

    public Button decomposeBtn1, decomposeBtn2, decomposeBtn3, decomposeBtn4, storeBtn, synthesisBtn, handboolBtn;
    public PetStorePlane storeBox;
    public Text titleText;
    public PetPropertyPlane petPropertyPlane;
    public SynthesisPetPlane synthesisPetPlane;

    public AltarPlaneEvent onClickHandBookPet { get; set; } = new AltarPlaneEvent();
    public AltarPlaneComposeEvent onSynthesisPet { get; set; } = new AltarPlaneComposeEvent();

    public List<PetShowImage> petList = new List<PetShowImage>();
    public List<PetShowImage> synthesisPetList = new List<PetShowImage>();
    // Use this for initialization
    void Start () {
        handboolBtn.onClick.AddListener(() => {
            petPropertyPlane.gameObject.SetActive(true);
            storeBox.gameObject.SetActive(false);
            synthesisPetPlane.gameObject.SetActive(false);
            titleText.text = "图鉴";
        });
        storeBtn.onClick.AddListener(() => {
            storeBox.gameObject.SetActive(true);
            petPropertyPlane.gameObject.SetActive(false);
            synthesisPetPlane.gameObject.SetActive(false);
            titleText.text = "商店";
        });
        synthesisBtn.onClick.AddListener(() => {
            storeBox.gameObject.SetActive(false);
            petPropertyPlane.gameObject.SetActive(false);
            synthesisPetPlane.gameObject.SetActive(true);
            titleText.text = "合成";
        });
        synthesisPetPlane.onSynthesis.AddListener((Pet[] value) => {
            onSynthesisPet.Invoke(value);
        });
        // Each handbook pet is created at level 1 and then set to level 300 before it is added, so
        // the property box shows it at level 300.
        foreach (var item in PetManager.petIdList)
        {
            Pet pet = RoleFactory.GetPet(item, 1);
            pet.level = 300;
            petPropertyPlane.petListBox.AddPet(pet).onMouseClick.AddListener((GameImage value) =>
            {

                PetShowImage petShowImage = value as PetShowImage;
                onClickHandBookPet.Invoke(petShowImage.pet);
                petPropertyPlane.petPropertyBox.SetPet(petShowImage.pet);
                // This runs after SetPet, so the upgrade button stays hidden for handbook pets
                // even if SetPet shows it.
                petPropertyPlane.petPropertyBox.upLevelBtn.gameObject.SetActive(false);
            });
        }
    }

    void OnEnable()
    {
        storeBox.gameObject.SetActive(false);
        petPropertyPlane.gameObject.SetActive(false);
        synthesisPetPlane.gameObject.SetActive(true);
        titleText.text = "合成";
    }

    /// <summary>
    /// Both lists are replaced by new empty lists rather than cleared. Start is the only place in
    /// this class that fills the handbook list, so entries removed here are not added back by this
    /// class.
    /// </summary>
    public void Clear()
    {
        petList = new List<PetShowImage>();
        synthesisPetList = new List<PetShowImage>();
        synthesisPetPlane.Clear();
        petPropertyPlane.petListBox.content.RemoveAll();
    }

    public class AltarPlaneEvent : UnityEngine.Events.UnityEvent<Pet>
    {
    }

    public class AltarPlaneComposeEvent : UnityEngine.Events.UnityEvent<Pet[]>
    {
    }
}
