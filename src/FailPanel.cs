/*
 * Result panel that lists equipment in spoilsBox and raises onContinue when its continue button is
 * pressed. AddSpils clears the box and adds one EquipImage per equip. Victory shows failText for
 * two seconds, then ShowSpilsHandle swaps it for the spoils area. ContinueHandle raises the event
 * and hides the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 战利品界面
/// </summary>
public class FailPanel : BasePanel
{
    public class MissionBonusPanelEvent : UnityEngine.Events.UnityEvent { }
    public MissionBonusPanelEvent onContinue { get; set; } = new MissionBonusPanelEvent();

    public GameObject spoilsBox;

    public GameObject failText;

    public Button continueBtn;

    /// <summary>
    /// 移除战利品
    /// </summary>
    public void RemoveAllBox()
    {
        foreach (Transform item in spoilsBox.transform)
        {
            // Destroy takes effect at the end of the frame, so boxes removed by AddSpils sit
            // alongside the new ones until then.
            Destroy(item.gameObject);
        }
    }

    /// <summary>
    /// 添加战利品
    /// </summary>
    /// <param name="list"></param>
    public void AddSpils(List<Equip> list)
    {
        RemoveAllBox();
        foreach (var item in list)
        {
            var box = ObjectProp.Instantiate(Constant.EquipImage, Vector3.zero, Quaternion.identity, spoilsBox.transform).GetComponent<EquipImage>();
            box.equip = item;
            box.transform.GetComponent<RectTransform>().anchoredPosition3D=Vector3.zero;
        }
    }
    /// <summary>
    /// 胜利
    /// </summary>
    public void Victory()
    {
        spoilsBox.transform.parent.gameObject.SetActive(false);
        failText.gameObject.SetActive(true);
        // Invoke calls ShowSpilsHandle by name, so renaming that method breaks the delayed swap.
        Invoke("ShowSpilsHandle", 2.0f);
    }

    private void ShowSpilsHandle()
    {
        spoilsBox.transform.parent.gameObject.SetActive(true);
        failText.gameObject.SetActive(false);

    }
    //继续

    private void ContinueHandle()
    {
        onContinue.Invoke();
        // The event is raised before the panel deactivates itself.
        this.gameObject.SetActive(false);
    }

    void Start()
    {
        // 初始化事件
        continueBtn.onClick.AddListener(ContinueHandle);
    }

    void Update()
    {
        
    }
}
