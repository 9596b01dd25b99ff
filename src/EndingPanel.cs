/*
 * End panel whose single button raises onExit, leaving whatever follows to that event's listeners.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using LanlaVan.Utils;
/// <summary>
/// 批末界面
/// </summary>
public class EndingPanel : BasePanel
{
    public class EndingPanelEvent : UnityEvent { }
    public EndingPanelEvent onExit { get; set; } = new EndingPanelEvent();

    public Button botton;


    void Start()
    {
        botton.onClick.AddListener(()=>onExit.Invoke());
    }

}
