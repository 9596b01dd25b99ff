/*
 * Shows an equipment tooltip panel with equip, decompose and return buttons, and raises events
 * with the shown Equip when a button is pressed. SetEquipTips fills the content, opens the panel
 * and then forces a layout rebuild so the new text sizes apply in the same frame. Each frame while
 * active, box is made to follow box1's size and position.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class EquipTipsPanel : BasePanel
{
    public Button equipBtn;
    public Button decomposeBtn;
    public Button returnBtn;
    public RectTransform rt;
    private Equip currentEquip;
    public Image huo;
    public Image bing;
    public Image lei;


    public RectTransform box;
    public RectTransform box1;
    public EquipTips equipTips;
    public ContentSizeFitter contentSizeFitter;
    private ContentSizeFitter[] fitterList;
    public class EquipTipsEvent : UnityEvent<Equip> { }
    public EquipTipsEvent onDressEquip { get; set; } = new EquipTipsEvent();
    public EquipTipsEvent onDecompose { get; set; } = new EquipTipsEvent();

    /// <summary>
    /// t shows or hides both the equip and decompose buttons.
    /// </summary>
    public void SetEquipTips(Equip e, bool t)
    {
        currentEquip = e;

        equipTips.SetEquipTips(e);
        OpenPanel(null);
        equipBtn.gameObject.SetActive(t);
        decomposeBtn.gameObject.SetActive(t);

        // Runs after the text is filled and the buttons are toggled, since both change the layout
        // size.
        UpdateFitter();
    }

    /// <summary>
    /// Rebuilds rt, box1 and the panel's own rect immediately, then applies the vertical fit.
    /// </summary>
    private void UpdateFitter()
    {
        LayoutRebuilder.ForceRebuildLayoutImmediate(rt);
        LayoutRebuilder.ForceRebuildLayoutImmediate(box1);
        LayoutRebuilder.ForceRebuildLayoutImmediate(GetComponent<RectTransform>());
        contentSizeFitter.SetLayoutVertical();
    }

    private void Start()
    {
        equipBtn.onClick.AddListener(EquipBtnHandle);
        decomposeBtn.onClick.AddListener(DecomposeBtnHandle);
        returnBtn.onClick.AddListener(ReturnBtnHandle);
        fitterList = GetComponentsInChildren<ContentSizeFitter>();
    }

    /// <summary>
    /// Equip and decompose hide the object directly, without the scale-down tween that ClosePanel
    /// uses.
    /// </summary>
    private void EquipBtnHandle()
    {
        onDressEquip.Invoke(currentEquip);
        gameObject.SetActive(false);
    }

    private void DecomposeBtnHandle()
    {
        onDecompose.Invoke(currentEquip);
        gameObject.SetActive(false);
    }
    private void ReturnBtnHandle()
    {
        currentEquip = null;
        ClosePanel();
    }

    public override void OpenPanel(object obj = null)
    {
        base.OpenPanel();
        transform.DOScale(Vector3.one, 0.1f);
    }

    public override void ClosePanel()
    {
        // base.ClosePanel runs only once the 0.1 second shrink to zero scale has finished.
        transform.DOScale(Vector3.zero, 0.1f).OnComplete(() =>
        {
            base.ClosePanel();
        });
    }

    private void Update()
    {
        if (gameObject.activeSelf == true)
        {
            // Copied every frame so box tracks box1 after any layout change.
            box.sizeDelta = new Vector2(box1.rect.width, box1.rect.height);
            box.anchoredPosition = box1.anchoredPosition;
        }
    }
}
