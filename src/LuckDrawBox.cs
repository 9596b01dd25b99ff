/*
 * Drives one lucky-draw entry that is paid for in soul stones. Clicking the main button selects
 * the entry and scales it up. Once selected, the buy, auto-buy and cancel buttons appear, and the
 * buy buttons only appear if the player can pay AbilityUnlockGold for this id. The buy and see
 * clicks raise the onBuy, onAutoBuy or onSee event with the entry id. UpdateGoldText refreshes the
 * treasure count and the price colour on enable and after each buy attempt.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class LuckDrawBox : MonoBehaviour
{
    /// <summary>
    /// All three events pass this entry's id, so one listener can serve many boxes.
    /// </summary>
    public class LuckDrawBoxEvent : UnityEvent<string> { }
    public LuckDrawBoxEvent onBuy { get; set; } = new LuckDrawBoxEvent();
    public LuckDrawBoxEvent onAutoBuy { get; set; } = new LuckDrawBoxEvent();

    public LuckDrawBoxEvent onSee { get; set; } = new LuckDrawBoxEvent();

    public string id;
    public Button button;
    public Sprite enterBtnOpenSp;
    public Sprite enterBtnCloseSp;
    public GameObject effect;
    public Button seeBtn;
    public Button enterBtn;
    public Button oneenterBtn;
    public Button cancelBtn;
    public Text needText;
    public Text countText;
    private bool m_Select;

    private void Start()
    {
        button.onClick.AddListener(() =>
        {
            select = true;
        });
        enterBtn.onClick.AddListener(() =>
        {
            // The price is checked again at click time because the player's soul stones may have
            // changed since the buttons were shown.
            if (PlayerManager.Instance.soulStone < PlayerManager.Instance.AbilityUnlockGold(id)) { return; }
            onBuy.Invoke(id);
            // Refreshes the text after listeners have run so that any spending they did is
            // reflected.
            UpdateGoldText();
        });

        oneenterBtn.onClick.AddListener(() =>
        {
            // Runs the same price check as the buy button, but raises onAutoBuy instead.
            if (PlayerManager.Instance.soulStone < PlayerManager.Instance.AbilityUnlockGold(id)) { return; }
            onAutoBuy.Invoke(id);
            UpdateGoldText();
        });
        cancelBtn.onClick.AddListener(() =>
        {
            select = false;
        });
        seeBtn.onClick.AddListener(() =>
        {
            onSee.Invoke(id);
        });
    }

    void OnEnable()
    {
        UpdateGoldText();
    }
    /// <summary>
    /// Each write recomputes button visibility from the current balance. For example, with 50 soul
    /// stones and a cost of 80, the cancel button appears but both buy buttons stay hidden.
    /// </summary>
    public bool select
    {
        get { return m_Select; }
        set
        {
            m_Select = value;
            if (canSoul)
            {
                enterBtn.gameObject.SetActive(m_Select);
                oneenterBtn.gameObject.SetActive(m_Select);
            }
            else
            {
                enterBtn.gameObject.SetActive(false);
                oneenterBtn.gameObject.SetActive(false);
            }

            cancelBtn.gameObject.SetActive(m_Select);
            if (value)
            {
                // Tweens the button's scale to 1.3 over 0.3 seconds and tweens it back to 1 when
                // deselected.
                button.transform.DOScale(new Vector3(1.3f, 1.3f, 1.3f), 0.3f);
            }
            else
            {
                button.transform.DOScale(new Vector3(1f, 1f, 1f), 0.3f);
            }
        }
    }
    /// <summary>
    /// True when the balance covers the price, with equality counting as affordable.
    /// </summary>
    private bool canSoul
    {
        get
        {
            return PlayerManager.Instance.soulStone >= PlayerManager.Instance.AbilityUnlockGold(id);
        }
    }
    public void UpdateGoldText()
    {
        // Shows current and maximum counts as "current / max", both taken from TreasureManager
        // data for this id.
        countText.text = String.Format("{0} / {1}", TreasureManager.Instance.GetCountCurrent(TreasureManager.Instance.GetData(id)), TreasureManager.Instance.GetCountMax(TreasureManager.Instance.GetData(id)));
        // The price is black when affordable and red otherwise, and is formatted through the
        // Counting extension.
        needText.text = (canSoul ? "<color=#000000>" : "<color=#ff0000>") + PlayerManager.Instance.AbilityUnlockGold(id).Counting() + "</color>";
    }
}
