/*
 * Shows a mission's rewards: SetSpols empties box, then adds one equip image per equip and one pet
 * image per pet from the data. The enter button raises onEnter and then closes the panel.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SpoilsPanel:BasePanel
{
    public GameObject box;
    public Button enterBtn;
    public Text text;
    public SpoilsPanelEvent onEnter { get; set; } = new SpoilsPanelEvent();
    public void SetSpols(SpoilsMissionData data)
    {
        foreach (Transform c in box.transform)
        {
            Destroy(c.gameObject);
        }

        foreach (var e in data.equips)
        {
            var ei = ObjectProp.Instantiate(Constant.EquipImage, Vector3.zero, Quaternion.identity, box.transform, "").GetComponent<EquipImage>();
            ei.equip = e;
            ei.transform.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;

        }

        foreach (var p in data.pets)
        {
            PetManager.CreatePetImage(p).transform.SetParent(box.transform);
        }
    }

    void Start()
    {
        enterBtn.onClick.AddListener(
            () =>
            {
                // onEnter listeners run before the panel closes.
                onEnter.Invoke();
                ClosePanel();
            }
            );
    }

    // Update is called once per frame
    void Update()
    {

    }

    public class SpoilsPanelEvent:UnityEvent
    {

    }
}
