/*
 * Shows details of a rune chosen from three RuneImage slots. Clicking a slot clears the selection
 * flags, marks that slot, stores it in currentRune and passes its rune to SetEquipTips.
 * SetEquipTips fills the text sections, turns on at most one attribute icon, hides empty sections
 * and rebuilds the layout. The recast button only raises onRecast for whatever listeners are added
 * to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class RunePlane : MonoBehaviour
{
    public Text mainText;
    public Text propertyText;
    public Text notesText;
    public Text differenceText;
    public Text skillText;
    public RuneImage runeImage1;
    public RuneImage runeImage2;
    public RuneImage runeImage3;

    public RuneImage currentRune;

    public RectTransform rt;

    public Button recastBtn;
    public Button cancelBtn;
    public Image huo;
    public Image bing;
    public Image lei;

    /// <summary>
    /// Parameterless UnityEvent subclass, so handlers get no data from the event itself.
    /// </summary>
    public class RunePlaneEvent: UnityEngine.Events.UnityEvent
    {
        
    }

    public RunePlaneEvent onRecast { get; set; } = new RunePlaneEvent();

    // Start is called before the first frame update
    void Start()
    {
        // The panel starts with no rune text shown and no slot selected.
        notesText.text = "";
        mainText.text = "";
        propertyText.text = "";
        differenceText.text = "";
        ClearRuneImageSelect();

        runeImage1.button.onClick.AddListener(()=> {
            ClearRuneImageSelect();
            runeImage1.select = true;
            currentRune = runeImage1;
            SetEquipTips(currentRune.rune);
        });

        runeImage2.button.onClick.AddListener(() => {
            ClearRuneImageSelect();
            runeImage2.select = true;
            currentRune = runeImage2;
            SetEquipTips(currentRune.rune);
        });

        runeImage3.button.onClick.AddListener(() => {
            ClearRuneImageSelect();
            runeImage3.select = true;
            currentRune = runeImage3;
            SetEquipTips(currentRune.rune);
        });

        recastBtn.onClick.AddListener(()=> {
            this.onRecast.Invoke();
        });

        cancelBtn.onClick.AddListener(() => {
        });
    }

    private void ClearRuneImage()
    {
        huo.gameObject.SetActive(false);
        bing.gameObject.SetActive(false);
        lei.gameObject.SetActive(false);
    }

    private void ClearRuneImageSelect()
    {
        runeImage1.select = false;
        runeImage2.select = false;
        runeImage3.select = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetEquipTips(Rune  r)
    {
        // A null rune leaves the panel exactly as it was.
        if (r == null)
        {
            return;
        }
        // All three icons are hidden first, so at most one turns on for the attribute string, and
        // an unmatched attribute shows none.
        ClearRuneImage();
        if (r.attribute == "3012")
        {
            huo.gameObject.SetActive(true);
        }

        if (r.attribute == "3013")
        {
            bing.gameObject.SetActive(true);
        }

        if (r.attribute == "3011")
        {
            lei.gameObject.SetActive(true);
        }

        notesText.text = r.explain;
        mainText.text = r.InevitableExplain();
        propertyText.text = r.RandomExplain();

        // Difference text is only rewritten when r is not the selected rune. Slot clicks pass
        // currentRune.rune itself, so they keep whatever difference text was already there.
        if (r != currentRune.rune)
        {
            differenceText.text = r.DifferenceExplain(currentRune.rune);
        }

        mainText.gameObject.SetActive(mainText.text != "");
        propertyText.gameObject.SetActive(propertyText.text != "");
        differenceText.gameObject.SetActive(differenceText.text != "");

        string str = "<color=#FFFFFF>特性：</color>";
        skillText.text = str;

        // The panel is shown before the forced rebuild so the new text sizes apply in this same
        // frame.
        rt.gameObject.SetActive(true);
        LayoutRebuilder.ForceRebuildLayoutImmediate(rt);
    }
}
