/*
 * Lets the player pick which pets to keep, up to inheritPetAmount. Each time the panel is enabled,
 * it clears the old selection, sets that cap on the list box, preselects pets and refreshes the
 * count text. The exit button closes the panel and raises onInherit with the selected pets, which
 * the mediator then acts on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class InheritPetPanel : BasePanel
{
    public PetListBox petListBox;
    public PetPropertyBox petPropertyBox;

    public Button exitBtn;
    public Text selectText;
    public Text expText;

    void Start()
    {
        petListBox.SynchroPlayer();
        petListBox.onClick.AddListener(delegate(PetShowImage psi)
        {
            UpdateSelect();
            petPropertyBox.SetPet(psi.pet);
        });
        exitBtn.onClick.AddListener(delegate
        {
            ClosePanel();
            List<Pet> pets = new List<Pet>();
            foreach (var v in petListBox.petSelectList)
            {
                pets.Add(v.pet);
            }

            onInherit.Invoke(pets);
        });
    }

    #region UI方法

    void AutoInherit()
    {
        petListBox.UpdatePet();
        petListBox.CompareGrade();
        // The (int) cast drops any fraction of the amount. The first count entries of petList are
        // then marked selected, in the order they hold after CompareGrade.
        int count = (int) PlayerManager.Instance.player.property.inheritPetAmount.value;
        int selection = 0;
        foreach (var v in petListBox.petList)
        {
            if (selection >= count)
            {
                break;
            }

            v.select = true;
            selection++;
        }
    }

    void OnEnable()
    {
        petListBox.ClearSelect();
        // The cap is set before AutoInherit, and the count text is refreshed last so it shows the
        // preselected total.
        petListBox.canSelectCount = (int) PlayerManager.Instance.player.property.inheritPetAmount.value;
        AutoInherit();
        expText.text =
            $"你可以保留{PlayerManager.Instance.player.property.inheritPetAmount.value}个宠物";
        UpdateSelect();
    }

    void UpdateSelect()
    {
        selectText.text =
            $"{petListBox.selectCount} / {PlayerManager.Instance.player.property.inheritPetAmount.value}";
    }

    #endregion

    /// <summary>
    /// Despite its name, the nested event type carries a List&lt;Pet&gt;.
    /// </summary>
    public InheritSkillPanelEvent onInherit { get; set; } = new InheritSkillPanelEvent();

    public class InheritSkillPanelEvent : UnityEvent<List<Pet>>
    {
    }
}
