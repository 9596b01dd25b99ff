/*
 * Shows a handbook of abilities, artifacts, eyes, cards, pets and factors taken from SkillManager
 * and PetManager; the exit button closes the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class HandbookPanel : BasePanel {
    public Button exitBtn;
    public Text nameText;
    public HandbookBox handbookBox;
    bool isinit = false;
    void Start () {
        exitBtn.onClick.AddListener(() => {
            ClosePanel();
        });
        Init();
    }

    public void Init()
    {
        // Because of the isinit guard, Init can be called from Start and from outside without
        // filling the list twice. showLock is set before SetList runs.
        if (isinit)
            return;
        isinit = true;
        handbookBox.showLock = true;
        handbookBox.SetList(SkillManager.abilityList.ToArray(), SkillManager.artifactList.ToArray(), SkillManager.eyesList.ToArray(), SkillManager.cardList.ToArray(), PetManager.petIdList.ToArray(), SkillManager.factorList.ToArray());
    }
}
