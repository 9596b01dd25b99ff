/*
 * Drives a forging screen: two toggle groups pick a grade from 2 to 6 and a part from 1 to 3. Each
 * pick refreshes the needed-material and gold texts, the preview sprite, the background tint and a
 * three-point line joining the chosen grade toggle, the part toggle and a fixed anchor. The forge
 * button checks the player's materials, plays a one-second progress bar, and raises onForge with
 * grade and part only when the bar completes. UpdateForge shows a given equip in place of the
 * preview and refreshes the texts.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DG.Tweening;
using System.Numerics;

public class ForgePlane : MonoBehaviour
{

    public Text hasStuff1Text;
    public Text hasStuff2Text;
    public Text hasStuff3Text;
    public Text hasStuff4Text;

    public Text needStuff1Text;
    public Text needStuff2Text;
    public Text needStuff3Text;
    public Text needStuff4Text;

    public Toggle grade2Btn;
    public Toggle grade3Btn;
    public Toggle grade4Btn;
    public Toggle grade5Btn;
    public Toggle grade6Btn;

    public Button forgeBtn;
    public EquipImage equipImage;

    public Toggle wuqiBtn;
    public Toggle yifuBtn;
    public Toggle shipinBtn;

    public Image previewImg;
    public Image progressImg;

    public int currentGrade;
    public int currentParts;

    /// <summary>
    /// Full size of the progress bar, read in Start before any tween shrinks it and used as the
    /// tween target.
    /// </summary>
    private float progressWidth;
    private float progressHeight;

    private RectTransform progressRect;

    public Image equipBg;
    public Image equipRect;

    public Button decompose1Btn;
    public Button decompose2Btn;
    public Button decompose3Btn;
    public Button decompose4Btn;
    public Button decompose5Btn;
    public Text needGoldText;


    public ButtonGroup gradeGroup;
    public ButtonGroup equipGroup;

    public LineRenderer line;

    public GameObject lineobj3;

    public GameObject stuff3box;
    public GameObject stuff4box;


    private GameObject lineobj1;
    private GameObject lineobj2;

    private Color c1;

    /// <summary>
    /// Start must run before StartForge, since it caches progressRect and the bar's full size. The
    /// initial state is grade 4 and part 1, matching the toggles switched on here.
    /// </summary>
    void Start()
    {
        this.progressRect = progressImg.GetComponent<RectTransform>();
        this.progressWidth = progressRect.sizeDelta.x;
        this.progressHeight = progressRect.sizeDelta.y;


        this.currentGrade = 4;
        this.currentParts = 1;

        UpdateGradeStuffHandle();

        grade4Btn.isOn = true;
        wuqiBtn.isOn = true;
        previewImg.gameObject.SetActive(true);
        equipImage.gameObject.SetActive(false);

        gradeGroup.onClick.AddListener(GroupClickHandle);
        equipGroup.onClick.AddListener(GroupClickHandle);

        forgeBtn.onClick.AddListener(ForgeHandle);

        // The line's first two anchors start at the toggles that are on by default; UpdateLine
        // reads their current positions.
        lineobj1 = grade4Btn.gameObject;
        lineobj2 = wuqiBtn.gameObject;
        c1 = EquipUtils.GetEquipColor(4);

        UpdateLine(c1);
    }




    /// <summary>
    /// Both groups share this handler, so a click changes only its own field: picking a grade keeps
    /// the current part and the reverse. Only grade 6 shows the third material box. Any click hides
    /// the last forged equip and shows the preview again.
    /// </summary>
    void GroupClickHandle(Toggle toggle)
    {
        if (toggle == grade2Btn)
        {
            currentGrade = 2;
            lineobj1 = grade2Btn.gameObject;
            c1 = EquipUtils.GetEquipColor(2);
            stuff3box.gameObject.SetActive(false);
        }

        if (toggle == grade3Btn)
        {
            currentGrade = 3;
            lineobj1 = grade3Btn.gameObject;
            c1 = EquipUtils.GetEquipColor(3);
            stuff3box.gameObject.SetActive(false);
        }

        if (toggle == grade4Btn)
        {
            currentGrade = 4;
            lineobj1 = grade4Btn.gameObject;
            c1 = EquipUtils.GetEquipColor(4);
            stuff3box.gameObject.SetActive(false);
        }

        if (toggle == grade5Btn)
        {
            currentGrade = 5;
            lineobj1 = grade5Btn.gameObject;
            c1 = EquipUtils.GetEquipColor(5);
            stuff3box.gameObject.SetActive(false);
        }

        if (toggle == grade6Btn)
        {
            currentGrade = 6;
            lineobj1 = grade6Btn.gameObject;
            c1 = EquipUtils.GetEquipColor(6);
            stuff3box.gameObject.SetActive(true);
        }

        if (toggle == wuqiBtn)
        {
            currentParts = 1;
            lineobj2 = wuqiBtn.gameObject;

        }

        if (toggle == yifuBtn)
        {
            currentParts = 2;
            lineobj2 = yifuBtn.gameObject;


        }

        if (toggle == shipinBtn)
        {
            currentParts = 3;
            lineobj2 = shipinBtn.gameObject;
        }


        UpdateGradeStuffHandle();
        UpdateLine(c1);

        previewImg.gameObject.SetActive(true);
        equipImage.gameObject.SetActive(false);
    }

    public void UpdateLine(Color c)
    {
        // Each point takes an anchor's world x and y with z fixed at 90, running from grade toggle
        // to part toggle to lineobj3.
        line.SetPosition(0, new Vector3(lineobj1.transform.position.x, lineobj1.transform.position.y, 90));
        line.SetPosition(1, new Vector3(lineobj2.transform.position.x, lineobj2.transform.position.y, 90));
        line.SetPosition(2, new Vector3(lineobj3.transform.position.x, lineobj3.transform.position.y, 90));
    }


    public void StartForge()
    {
        // The button stays disabled until ForgeCompleteHandle re-enables it, so only one tween
        // runs at a time.
        forgeBtn.interactable = false;

        // The bar restarts at zero width and grows linearly to full width over one second.
        progressRect.sizeDelta = new Vector2(0, progressHeight);

        progressRect.DOSizeDelta(new Vector2(progressWidth, progressHeight), 1f).SetEase(Ease.Linear).OnComplete(ForgeCompleteHandle);
    }

    public void ForgeCompleteHandle()
    {
        forgeBtn.interactable = true;

        // onForge receives the grade and part as they stand when the bar finishes, not when it
        // started.
        onForge.Invoke(currentGrade, currentParts);
    }

    public class ForgePlaneEvent : UnityEvent<int, int>
    {

    }



    public ForgePlaneEvent onForge { get; set; } = new ForgePlaneEvent();

    /// <summary>
    /// A null equip skips the image swap and only refreshes the material texts.
    /// </summary>
    public void UpdateForge(Equip equip)
    {
        if (equip != null)
        {
            equipImage.gameObject.SetActive(true);
            equipImage.equip = equip;
            // The listener is removed before it is added, so one click runs EquipClickHandle once
            // however many forges came before.
            equipImage.onMouseClick.RemoveListener(EquipClickHandle);
            equipImage.onMouseClick.AddListener(EquipClickHandle);
            previewImg.gameObject.SetActive(false);
        }

        UpdateStuffHandle();
    }

    void ForgeHandle()
    {
        // Without enough materials the click does nothing here.
        if (Singleton<PlayerManager>.Instance.HasEquipStuff(currentGrade, currentParts))
        {

            StartForge();
        }
    }


    void EquipClickHandle(GameImage gameImage)
    {

        // The cast holds because this handler is only registered on equipImage.
        MonoSingleton<UIManager>.Instance.equipTipsPanel.SetEquipTips((gameImage as EquipImage).equip, false);
    }

    /// <summary>
    /// Reads the requirement for the current grade and part, then writes have / need for the third
    /// and fourth materials and for gold.
    /// </summary>
    void UpdateGradeStuffHandle()
    {
        StuffData stuffData = EquipUtils.GetEquipNeedStuff(currentGrade, currentParts);
        UpdateStuffText(this.needStuff3Text, Singleton<PlayerManager>.Instance.stuffEquip3, stuffData.stuff3);
        UpdateStuffText(this.needStuff4Text, Singleton<PlayerManager>.Instance.stuffEquip4, stuffData.stuff4);
        UpdateGoldText(this.needGoldText, Singleton<PlayerManager>.Instance.gold, stuffData.gold);
        this.previewImg.sprite = Resources.Load<Sprite>(EquipUtils.GetEquipImageUrl(currentGrade, currentParts));
        Color c = EquipUtils.GetEquipColor(currentGrade);
        // The grade colour is used at 0.6 alpha for the background tint.
        c.a = 0.6f;
        this.equipBg.color = c;

    }

    /// <summary>
    /// Shows have / need, wrapped in a red rich-text colour tag when have is short: have 3 and need
    /// 5 gives a red 3 / 5, while have 5 and need 5 stays plain.
    /// </summary>
    void UpdateStuffText(Text text, BigInteger i1, BigInteger i2)
    {
        if (i1 >= i2)
        {
            text.text = string.Format("{0} / {1}", i1, i2);
        }
        else
        {
            text.text = string.Format("<color=#FF0000>{0} / {1}</color>", i1, i2);
        }
    }

    void UpdateGoldText(Text text, BigInteger i1, BigInteger i2)
    {
        if (i1 >= i2)
        {
            // Same rule as UpdateStuffText, but both amounts pass through
            // BigIntegerExtensions.Counting for display.
            text.text = BigIntegerExtensions.Counting(i1) + " / " + BigIntegerExtensions.Counting(i2);
        }
        else
        {
            text.text = "<color=#FF0000>" + BigIntegerExtensions.Counting(i1) + " / " + BigIntegerExtensions.Counting(i2) + "</color>";
        }
    }

    public void UpdateStuffHandle()
    {
        UpdateGradeStuffHandle();
    }

    /// <summary>
    /// On first activation OnEnable runs before Start, so that refresh uses the serialized
    /// currentGrade and currentParts rather than the 4 and 1 Start sets.
    /// </summary>
    void OnEnable()
    {
        UpdateStuffHandle();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
