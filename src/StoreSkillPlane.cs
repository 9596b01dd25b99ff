/*
 * Builds a skill store page with five category tabs, each holding one box per ability skill, and a
 * buy button for chest "1". Buying requires enough soul stones and a purchase count below its
 * maximum. Auto buy, turned on through an ADS callback, calls AutoBuy every frame until the chest
 * has nothing left to buy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoreSkillPlane : MonoBehaviour
{
    public Toggle toggleAttack;
    public Toggle toggleDefense;
    public Toggle toggleAdventure;
    public Toggle toggleAbility;
    public Toggle togglePet;
    public GameObject boxAttack;
    public GameObject boxDefense;
    public GameObject boxAdventure;
    public GameObject boxAbility;
    public GameObject boxPet;

    public UnityEngine.Object dataObject;

    public List<StoreSkillDataBox> boxList;

    public SelectTreasurePlane buyTreasurePlane;

    public Text needText;
    public Button buyBtn;
    public Button autoBuyBtn;
    public Button closeAutoBuyBtn;

    private bool m_isAuto = false;
    /// <summary>
    /// The setter keeps the buttons in step: in auto mode only the close button shows, otherwise
    /// buy and auto buy show.
    /// </summary>
    public bool isAuto
    {
        get { return m_isAuto; }
        set
        {
            m_isAuto = value;
            buyBtn.gameObject.SetActive(!m_isAuto);
            autoBuyBtn.gameObject.SetActive(!m_isAuto);
            closeAutoBuyBtn.gameObject.SetActive(m_isAuto);
        }
    }


    private void Awake()
    {
        boxList = new List<StoreSkillDataBox>();
        // One box is made for each id in abilityList, parented to the tab chosen by its chest
        // value 1 to 5, and given a level 1 skill.
        foreach (string i in SkillManager.abilityList)
        {
            StoreSkillDataBox c = null;
            if (i.GetSkillData().chest == 1)
            {
                c = (GameObject.Instantiate(dataObject, boxAttack.transform) as GameObject).GetComponent<StoreSkillDataBox>();
            }
            if (i.GetSkillData().chest == 2)
            {
                c = (GameObject.Instantiate(dataObject, boxDefense.transform) as GameObject).GetComponent<StoreSkillDataBox>();
            }
            if (i.GetSkillData().chest == 3)
            {
                c = (GameObject.Instantiate(dataObject, boxAdventure.transform) as GameObject).GetComponent<StoreSkillDataBox>();
            }
            if (i.GetSkillData().chest == 4)
            {
                c = (GameObject.Instantiate(dataObject, boxAbility.transform) as GameObject).GetComponent<StoreSkillDataBox>();
            }
            if (i.GetSkillData().chest == 5)
            {
                c = (GameObject.Instantiate(dataObject, boxPet.transform) as GameObject).GetComponent<StoreSkillDataBox>();
            }

            c.SetSkill(i.CreateSkill(1));
            boxList.Add(c);
        }



        toggleAttack.onValueChanged.AddListener(value =>
        {
            if (value) Show(boxAttack.transform);
        });
        toggleDefense.onValueChanged.AddListener(value =>
        {
            if (value) Show(boxDefense.transform);
        });
        toggleAdventure.onValueChanged.AddListener(value =>
        {
            if (value) Show(boxAdventure.transform);
        });
        toggleAbility.onValueChanged.AddListener(value =>
        {
            if (value) Show(boxAbility.transform);
        });
        togglePet.onValueChanged.AddListener(value =>
        {
            if (value) Show(boxPet.transform);
        });
        Show(boxAttack.transform);
    }

    /// <summary>
    /// Hides the grandparent of every category box, then shows the grandparent of g, so exactly one
    /// tab's area stays visible.
    /// </summary>
    private void Show(Transform g)
    {
        boxAttack.transform.parent.parent.gameObject.SetActive(false);
        boxDefense.transform.parent.parent.gameObject.SetActive(false);
        boxAdventure.transform.parent.parent.gameObject.SetActive(false);
        boxAbility.transform.parent.parent.gameObject.SetActive(false);
        boxPet.transform.parent.parent.gameObject.SetActive(false);

        g.transform.parent.parent.gameObject.SetActive(true);
    }


    private void Start()
    {
        buyTreasurePlane.onClick.AddListener(value =>
        {
            // The plane's GameObject name is passed on as the chest id.
            UIManager.Instance.storePanel.storePlane.onBuy.Invoke(value, buyTreasurePlane.name);
        });
        buyBtn.onClick.AddListener(() =>
        {
            // Does nothing unless canSoul holds.
            if (canSoul == false) return;
            buyTreasurePlane.gameObject.SetActive(true);
            // Set to "1" so the onBuy listener above reports chest "1".
            buyTreasurePlane.name = "1";
            List<string> data = TreasureManager.Instance.GetBuyData("1");
            if (data.Count > 0) buyTreasurePlane.SetId(data);
        });
        autoBuyBtn.onClick.AddListener(() =>
        {
            // isAuto turns on only through the ADS callback.
            ADS.Open(() => { isAuto = true; }, "自动购买", null, null);
        });
        closeAutoBuyBtn.onClick.AddListener(() =>
        {
            isAuto = false;
        });

        // Matches the button states that isAuto false would set, without going through the setter.
        buyBtn.gameObject.SetActive(true);
        autoBuyBtn.gameObject.SetActive(true);
        closeAutoBuyBtn.gameObject.SetActive(false);
        UpdateBox();
    }

    /// <summary>
    /// Runs once per frame while isAuto is true and calls onAutoBuy each time, without checking
    /// the soul stones here; it stops once the chest has nothing left to buy.
    /// </summary>
    private void AutoBuy()
    {
        List<string> data = TreasureManager.Instance.GetBuyData("1");
        if (data.Count == 0) { isAuto = false; return; }
        buyTreasurePlane.name = "1";
        buyTreasurePlane.SetId(data);
        UIManager.Instance.storePanel.storePlane.onAutoBuy.Invoke(buyTreasurePlane.currentItem, buyTreasurePlane.name);
        foreach (StoreSkillDataBox box in boxList)
        {
            box.UpdateData();
        }
    }

    private void Update()
    {
        if (isAuto)
        {
            AutoBuy();
        }
    }


    /// <summary>
    /// True only when soulStone is at least AbilityUnlockGold("1") and the current count for chest
    /// "1" is below its maximum; with 300 stones and a cost of 500 it is false.
    /// </summary>
    private bool canSoul
    {
        get { return PlayerManager.Instance.soulStone >= PlayerManager.Instance.AbilityUnlockGold("1") && TreasureManager.Instance.GetCountCurrent(TreasureManager.Instance.GetData("1")) < TreasureManager.Instance.GetCountMax(TreasureManager.Instance.GetData("1")); }
    }
    public void UpdateBox()
    {
        // The cost is shown black when canSoul holds and red otherwise, followed by the owned soul
        // stones and, in brackets, the current and maximum counts.
        needText.text = (canSoul ? "<color=#000000>" : "<color=#ff0000>") + PlayerManager.Instance.AbilityUnlockGold("1").Counting() + "</color> / " + PlayerManager.Instance.soulStone.Counting() + string.Format("（{0} / {1}）", TreasureManager.Instance.GetCountCurrent(TreasureManager.Instance.GetData("1")), TreasureManager.Instance.GetCountMax(TreasureManager.Instance.GetData("1")));
    }
}
