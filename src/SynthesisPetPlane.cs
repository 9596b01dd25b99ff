/*
 * An altar plane that selects pets for synthesis. Once one pet is picked, the list is filtered to
 * that pet's grade; with no pet selected, the filter is 0. The player can confirm a full
 * selection, auto-select from the first list entries, or synthesize every free pet of the current
 * grade. When the player manager reports a result, the first pet is shown, the selection is
 * cleared and a gold effect plays.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 功能：祭坛界面
/// </summary>
public class SynthesisPetPlane : MonoBehaviour
{
    public PetListBox petListBox;
    public PetPropertyBox propertyBox;
    public Button synthesisEnterBtn;
    public Button synthesisAllBtn;
    public Text synthesisText;
    public PetShowImage synthesisImage;
    public Button selectBtn;

    public class ComposePetPlaneEvent : UnityEngine.Events.UnityEvent<Pet[]> { }
    public ComposePetPlaneEvent onSynthesis { get; set; } = new ComposePetPlaneEvent();
    private int currentGrade;

    private void Start()
    {
        petListBox.SynchroPlayer();
        petListBox.canSelectLock = false;
        // The first pet in the result array is shown; then the selection and counter are reset,
        // and gold is thrown from the result image towards the hero panel's pet button.
        PlayerManager.Instance.onSynthesisPet.AddListener(pets =>
       {
           AddSynthesisPet(pets[0]);
           CancelSelect();
           UpdateSelect();
           GoldUtils.BombGold(MonoSingleton<UIManager>.Instance.petSynthesisPanel.synthesisPetPlane.synthesisImage.transform.position,
                             MonoSingleton<UIManager>.Instance.heroPanel.petSkillPlaneBtn.transform.position, 15, 100);
       });
        synthesisAllBtn.onClick.AddListener(() =>
        {
            List<Pet> petList = new List<Pet>();
            foreach (PetShowImage i in petListBox.petList)
            {
                // Picks every listed pet of currentGrade that is neither fighting nor locked, with
                // no count limit.
                if (i.pet.grade == currentGrade && i.pet.isFight == false && i.pet.isLock == false)
                {
                    petList.Add(i.pet);
                }
            }
            onSynthesis.Invoke(petList.ToArray());
            propertyBox.SetPet(null);
            CancelSelect();
        });

        synthesisEnterBtn.onClick.AddListener(() =>
        {
            onSynthesis.Invoke(GetSelectPet());
            propertyBox.SetPet(null);
        });

        selectBtn.onClick.AddListener(() =>
        {
            // Only the first selectMax entries of petShowList are considered, and selecting stops
            // once selectCount reaches selectMax. With a max of 3 and entry 5 already selected,
            // only entries 0 and 1 get selected.
            for (int i = 0; i < selectMax; i++)
            {
                if (petListBox.selectCount < selectMax)
                {
                    if (i < petListBox.petShowList.Count && !petListBox.petShowList[i].select)
                    {
                        petListBox.petShowList[i].select = true;
                    }
                }
            }
            UpdateSelect();
        });

        petListBox.onClick.AddListener(value =>
        {
            synthesisImage.pet = null;
            PetShowImage petShowImage = value;
            // The first pet picked fixes currentGrade and filters the list to it; deselecting
            // everything resets the filter to 0.
            if (petListBox.selectCount == 1)
            {
                currentGrade = petShowImage.pet.grade;
                Retrieval(petShowImage.pet.grade);
            }
            if (petListBox.selectCount == 0)
            {
                Retrieval(0);
            }

            propertyBox.SetPet(value.pet);

            synthesisAllBtn.gameObject.SetActive(true);
            UpdateSelect();
        });

        synthesisAllBtn.gameObject.SetActive(false);

        // The list may hold at most synthesisPetCount selected pets.
        petListBox.canSelectCount = Constant.synthesisPetCount;
        petListBox.showFight = true;
        petListBox.showStar = 0;
    }

    private int selectMax { get { return Constant.synthesisPetCount; } }


    private void Retrieval(int value)
    {
        petListBox.showStar = value;
    }


    public void AddSynthesisPet(Pet pet)
    {
        synthesisImage.pet = pet;

        CancelSelect();

    }

    private Pet[] GetSelectPet()
    {
        List<Pet> petList = new List<Pet>();
        foreach (PetShowImage i in petListBox.petSelectList)
        {
            // Only entries in petSelectList still marked select are returned.
            if (i.select) petList.Add(i.pet);
        }
        return petList.ToArray();
    }

    private void UpdateSelect()
    {
        synthesisText.text = petListBox.selectCount + " / " + selectMax;
        // Confirm works only once selectCount reaches selectMax.
        synthesisEnterBtn.interactable = petListBox.selectCount >= selectMax;
    }

    public void CancelSelect()
    {
        synthesisAllBtn.gameObject.SetActive(false);
        petListBox.ClearSelect();

        Retrieval(0);
    }

    private void OnEnable()
    {
        // Selection and grade filter are reset every time the plane is enabled.
        CancelSelect();
    }

    public void Clear()
    {
        // Removes every entry under the list's content.
        petListBox.content.RemoveAll();
    }
}
