/*
 * Lists equipment in three containers, one for each part value 1 to 3, and each entry is an
 * EquipPlaneData cloned from a template and parented to the container GetBox picks. equipDataList
 * mirrors the live entries, so AddEquip can skip an equip already shown and UpdateEquipData can
 * refresh them all. Clicks, sells and upgrades on an entry are re-raised through this panel's own
 * events, and a toggle group sets currentShow and reports it through onPartsClickEvent.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.UI;

public class EquipPlane : MonoBehaviour
{
    public Toggle parts1Btn;
    public Toggle parts2Btn;
    public Toggle parts3Btn;
    public GameObject box1;
    public GameObject box2;
    public GameObject box3;

    public GameObject parts1Box;
    public GameObject parts2Box;
    public GameObject parts3Box;

    public int currentShow;

    public EquipImage parts1Data;
    public EquipImage parts2Data;
    public EquipImage parts3Data;

    public List<EquipPlaneData> equipDataList = new List<EquipPlaneData>();

    public UnityEngine.UI.Button sellBtn1;
    public UnityEngine.UI.Button sellBtn2;
    public UnityEngine.UI.Button sellBtn3;
    public UnityEngine.UI.Button sellBtn4;

    public ButtonGroup group;

    public class InEquipEvent : UnityEvent<Equip>
    {
    }
    public class EquipPlaneEvent : UnityEvent<int>
    {

    }
    public InEquipEvent clickEquipEvent { get; set; } = new InEquipEvent();
    public InEquipEvent onSell { get; set; } = new InEquipEvent();

    public InEquipEvent onUpgrade { get; set; } = new InEquipEvent();

    public InEquipEvent onClose { get; set; } = new InEquipEvent();
    public EquipPlaneEvent onPartsClickEvent { get; set; } = new EquipPlaneEvent();

    /// <summary>
    /// Template for each entry; it is instantiated and cast with as GameObject, so it must be a
    /// GameObject carrying an EquipPlaneData component.
    /// </summary>
    public Object equipPlaneData;
    /// <summary>
    /// Empties the three part slots, runs RemoveAll on each box, then swaps in a fresh list so
    /// later AddEquip calls start from no entries.
    /// </summary>
    public void Clear()
    {
        parts1Data.equip = null;
        parts2Data.equip = null;
        parts3Data.equip = null;
        parts1Box.RemoveAll();
        parts2Box.RemoveAll();
        parts3Box.RemoveAll();
        equipDataList = new List<EquipPlaneData>();
    }

    void Start()
    {
        
        group.onClick.AddListener(GroupClickHandle);
    }

    /// <summary>
    /// A toggle matching none of the three leaves currentShow as it was, yet the event is still
    /// raised with that value.
    /// </summary>
    void GroupClickHandle(Toggle toggle)
    {

        if (toggle == parts1Btn)
        {
            currentShow = 1;
        }

        if (toggle == parts2Btn)
        {
            currentShow = 2;
        }

        if (toggle == parts3Btn)
        {
            currentShow = 3;
        }

        this.onPartsClickEvent.Invoke(currentShow);
    }

    /// <summary>
    /// Destroys each child of the equip's part box whose entry holds this equip, then drops it from
    /// the list; every child of the box is expected to carry an EquipPlaneData. Destroy takes
    /// effect at the end of the frame, so the loop's walk over the children is not disturbed.
    /// </summary>
    public void RemoveEquip(Equip equip)
    {
        Transform transform = GetBox(equip.parts).transform;
        foreach (Transform trans in transform)
        {
            if (trans.GetComponent<EquipPlaneData>().equip == equip)
                GameObject.Destroy(trans.gameObject);

        }
        equipDataList.RemoveAll(d => d.equip == equip);
    }

    public void RemoveEquip(Equip[] list)
    {
        foreach (var item in list)
        {
            RemoveEquip(item);
        }
    }
    public void AddEquip(Equip equip)
    {
        // An equip already present, matched with ==, is skipped, so adding the same list twice
        // creates no duplicates.
        var equipData = GetEquipData(equip);
        if (equipData != null)
        {
            return;
        }

        equipData = (Instantiate(equipPlaneData, Vector3.zero, Quaternion.identity,
            GetBox(equip.parts).transform) as GameObject).GetComponent<EquipPlaneData>();

        equipDataList.Add(equipData);
        // Zeroes the anchored position after parenting so the new entry sits at its container's
        // anchor.
        equipData.transform.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        equipData.AddEquip(equip);

        // Each listener captures this equip, so the entry always reports the equip it was built
        // for.
        equipData.btn.onClick.AddListener(() =>
        {
            clickEquipEvent.Invoke(equip);
        });
        equipData.gameObject.SetActive(true);
        equipData.onSell.AddListener((Equip v) =>
        {
            onSell.Invoke(v);
        });
        equipData.onUpgrade.AddListener((Equip v) =>
        {
            onUpgrade.Invoke(v);
        });



    }

    private EquipPlaneData GetEquipData(Equip equip)
    {
        foreach (var item in equipDataList)
        {
            if (item.equip == equip)
                return item;
        }
        return null;
    }

    public void UpdateEquipData()
    {
        // Entries move to the front in list order, so if equipped entries A then B are in the
        // list, B ends up first and A second.
        foreach (var item in equipDataList)
        {
            item.SetIsEquip(item.equip.isEquip);
            if (item.equip.isEquip)
            {
                item.transform.SetAsFirstSibling();
            }
        }
    }
    public void AddEquipList(List<Equip> list)
    {
        foreach (var item in list)
        {
            AddEquip(item);
        }
    }

    /// <summary>
    /// Maps part 1, 2 or 3 to its container; any other value returns null.
    /// </summary>
    public GameObject GetBox(int value)
    {
        GameObject box = null;
        switch (value)
        {
            case 1:
                box = parts1Box;
                break;
            case 2:
                box = parts2Box;
                break;
            case 3:
                box = parts3Box;
                break;

        }

        return box;
    }

    /// <summary>
    /// Hides the equipment tips panel whenever this panel is disabled.
    /// </summary>
    void OnDisable()
    {
        MonoSingleton<UIManager>.Instance.ClosePanel(MonoSingleton<UIManager>.Instance.equipTipsPanel);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
