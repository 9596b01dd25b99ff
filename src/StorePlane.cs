/*
 * Connects a store chest box to a purchase panel, a handbook view and a soul stone counter. Start
 * subscribes every listener. A manual buy opens the purchase panel filled with the chest's buy
 * data. A preview opens the handbook with the chest's treasure lists. An auto buy only records the
 * chest value and sets isAuto, and Update then calls AutoBuy each frame.
 */
using SelraLix.Core;
using SelraLix.Frame;
using SelraLix.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class StorePlane : BasePanel
{
    [FormerlySerializedAs("gridPanel")]
    public TreasurePlane treasurePlane;
    public SelectTreasurePlane buyTreasurePlane;
    public HandbookBox handbookBox;
    public GameObject handbookPlane;
    public Button handbookExitBtn;
    public LuckDrawBox box1;
    public Text soulText;
    /// <summary>
    /// Both events pass the chosen TreasureItem and the chest id, which is carried in
    /// buyTreasurePlane's GameObject name.
    /// </summary>
    public StorePlaneEvent onBuy { get; set; } = new StorePlaneEvent();
    public StorePlaneEvent onAutoBuy { get; set; } = new StorePlaneEvent();

    private string currentData;

    public bool isAuto;

    // Start is called before the first frame update
    void Start()
    {
        handbookExitBtn.onClick.AddListener(() =>
        {
            handbookPlane.gameObject.SetActive(false);
        });
        PlayerManager.Instance.onSoulStoneChange.AddListener(() =>
        {
            soulText.text = PlayerManager.Instance.soulStone.Counting();
        });
        // The listener above fires only on later changes, so the counter is filled once here.
        soulText.text = PlayerManager.Instance.soulStone.Counting();
        buyTreasurePlane.onClick.AddListener(value =>
        {
            onBuy.Invoke(value, buyTreasurePlane.name);
        });
        box1.onBuy.AddListener(value =>
        {
            buyTreasurePlane.gameObject.SetActive(true);
            // The chest id is kept in the panel's name so the click handler above can read it back
            // as the event's second argument.
            buyTreasurePlane.name = box1.id;
            var buyData = TreasureManager.Instance.GetBuyData(value);
            // When no buy data exists, the panel still opens but keeps whatever ids it showed
            // before.
            if (buyData.Count > 0)
            {
                buyTreasurePlane.SetId(buyData);
            }
        });
        // Once set, automatic buying repeats every frame until the chest has nothing left to buy.
        box1.onAutoBuy.AddListener(value =>
        {
            isAuto = true;
            currentData = value;
        });

        box1.onSee.AddListener(value =>
        {
            var data = TreasureManager.Instance.GetData(value);
            if (data != null)
            {
                handbookPlane.gameObject.SetActive(true);
                // The final list is always passed empty.
                handbookBox.SetList(data.ability, data.artifact, data.eyes, data.card, data.pet, new string[0]);
            }
        });
    }

    private void AutoBuy()
    {
        var buyData = TreasureManager.Instance.GetBuyData(currentData);
        // An empty buy list is the only stop condition. Clearing isAuto ends the per-frame calls
        // from Update.
        if (buyData.Count == 0) { isAuto = false; return; }
        buyTreasurePlane.name = box1.id;
        buyTreasurePlane.SetId(buyData);
        // The item sent is whichever currentItem the panel holds after SetId.
        onAutoBuy.Invoke(buyTreasurePlane.currentItem, buyTreasurePlane.name);
    }

    // Update is called once per frame
    void Update()
    {
        if (isAuto)
        {
            AutoBuy();
        }
    }

    public void UpdateBox()
    {
        box1.UpdateGoldText();
    }

    public class StorePlaneEvent : UnityEvent<TreasureItem, string>
    {
    }
}
