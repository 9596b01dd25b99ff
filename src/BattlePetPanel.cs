using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The older drag-to-battle pet panel that MissionMediator drives (PetBattlePanel replaced it
/// with fixed slots): resting pets sit in a scrolling box, fighting pets on a battle field at
/// free positions. The panel reports the pointer entering and leaving either zone and a press on a
/// pet image; MissionMediator shows the drag line and, on release, calls SetPetToBattle or
/// SetPetToBox.
/// </summary>
public class BattlePetPanel : BasePanel
{
    public class BattlePetPanelEvent : UnityEvent
    {
    }

    public class BattlePetPanelPetEvent : UnityEvent<GameImage>
    {
    }

    public BattlePetPanelEvent onPetBoxEnter { get; set; } = new BattlePetPanelEvent();
    public BattlePetPanelEvent onPetBoxExit { get; set; } = new BattlePetPanelEvent();
    public BattlePetPanelEvent onPetBattleEnter { get; set; } = new BattlePetPanelEvent();
    public BattlePetPanelEvent onPetBattleExit { get; set; } = new BattlePetPanelEvent();
    public BattlePetPanelPetEvent onBoxPetDown { get; set; } = new BattlePetPanelPetEvent();
    public BattlePetPanelPetEvent onBattlePetDown { get; set; } = new BattlePetPanelPetEvent();

    /// <summary>
    /// The box; its GameImage tells when the pointer is over it.
    /// </summary>
    public ScrollRect scrollRect;

    /// <summary>
    /// Content of the box: the resting pets' images.
    /// </summary>
    public Transform putPetBox;

    /// <summary>
    /// The battle field: the fighting pets' images, in the same space as petLine's parent.
    /// </summary>
    public GameImage battleBox;

    public PetLine petLine;
    public Text petCountText;

    void Awake()
    {
        GameImage box = scrollRect.GetComponent<GameImage>();
        box.onMouseEnter.AddListener(g => onPetBoxEnter.Invoke());
        box.onMouseExit.AddListener(g => onPetBoxExit.Invoke());
        battleBox.onMouseEnter.AddListener(g => onPetBattleEnter.Invoke());
        battleBox.onMouseExit.AddListener(g => onPetBattleExit.Invoke());
    }

    public override void OpenPanel(object obj = null)
    {
        base.OpenPanel(obj);
        putPetBox.RemoveAll();
        battleBox.transform.RemoveAll();
        foreach (Pet pet in pm.petList)
        {
            if (!pet.isFight)
                AddPetImage(pet, putPetBox);
        }
        foreach (var p in pm.petBattlePosition)
        {
            if (p.Value != null && p.Value.isFight)
                AddPetImage(p.Value, battleBox.transform).GetComponent<RectTransform>().anchoredPosition = p.Key;
        }
        petCountText.text = pm.GetFightPetCount() + " / " + pm.player.property.battlePetCount.value;
    }

    PetShowImage AddPetImage(Pet pet, Transform parent)
    {
        PetShowImage psi = PetManager.CreatePetImage(pet);
        psi.transform.SetParent(parent, false);
        psi.enable = true;
        // An image moves between the zones, so where it sits when pressed decides the event.
        psi.onMouseDown.AddListener(g => (g.transform.parent == putPetBox ? onBoxPetDown : onBattlePetDown).Invoke(g));
        return psi;
    }

    /// <summary>
    /// The pet's box image moves onto the battle field at point, and the pet fights there.
    /// </summary>
    public void SetPetToBattle(Pet pet, Vector2 point)
    {
        PetShowImage image = null;
        foreach (Transform child in putPetBox)
        {
            if (child.GetComponent<PetShowImage>().pet == pet)
                image = child.GetComponent<PetShowImage>();
        }
        image.transform.SetParent(battleBox.transform, false);
        image.GetComponent<RectTransform>().anchoredPosition = point;
        pm.SetPetPostion(pet, point);
    }

    /// <summary>
    /// The pet stops fighting and gets a new image in the box (the caller destroys its battle image).
    /// </summary>
    public void SetPetToBox(Pet pet)
    {
        pm.SetPetPostion(pet, Vector2.zero);
        AddPetImage(pet, putPetBox);
    }
}
