/*
 * Every SetShop call clears box and instantiates one itemObject per ShopVO, so itemObject must be
 * a GameObject prefab carrying ShopItem. Each buy button raises onBuy with that slot's data, and
 * the exit button raises onExit. ShopMediator calls SetShop again after a purchase so the sold
 * mark appears.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Map shop: lists the shop's items; buying and leaving are sent to ShopMediator.
/// </summary>
public class ShopPanel : BasePanel
{
    public class ShopPanelEvent : UnityEvent<ShopVO> { }
    public class ShopPanelExitEvent : UnityEvent { }
    public ShopPanelEvent onBuy { get; set; } = new ShopPanelEvent();
    public ShopPanelExitEvent onExit { get; set; } = new ShopPanelExitEvent();

    public Transform box;
    public Object itemObject;
    public Button exitBtn;

    void Start()
    {
        exitBtn.onClick.AddListener(() => onExit.Invoke());
    }

    public void SetShop(ShopVO[] items)
    {
        box.RemoveAll();
        foreach (ShopVO vo in items)
        {
            ShopItem item = (Instantiate(itemObject, box) as GameObject).GetComponent<ShopItem>();
            item.SetData(vo);
            item.buyBtn.onClick.AddListener(() => onBuy.Invoke(item.data));
        }
    }
}
