/*
 * Shows skill formulas six to a page, filtered by toggles, with left and right buttons for paging.
 * Init runs once: it builds the rows, wires the buttons and canDoToggle, and draws page 1. Each
 * enable calls UpdateData, which rebuilds the owned and full lists and then calls UpdateType to
 * pick currentList, go back to page 1 and redraw. Skill clicks open skillTipPlane, and each row's
 * synthesis request is raised again through onSynthesis.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FormulaPlane: MonoBehaviour
{
    public Transform box;
    public SkillTipPlane skillTipPlane;
    bool isInit = false;
    int showCount = 6;
    public Button leftBtn;
    public Button rightBtn;
    int page = 1;
    public FormulaPlaneEvent onSynthesis { get; set; } = new FormulaPlaneEvent();
    public class FormulaPlaneEvent : UnityEvent<SkillFormula> { }
    /// <summary>
    /// Rounds up: 14 formulas give 14 / 6 + 1 = 3 pages, 12 give exactly 2, and an empty list gives
    /// 0.
    /// </summary>
    int pageMax
    {
        get
        {
            if (currentList.Count % showCount != 0)
            {
                return currentList.Count / showCount + 1;
            }
            return currentList.Count / showCount;
        }
    }

    public List<SkillFormulaUI> formulaUIList = new List<SkillFormulaUI>();
    public Toggle canDoToggle;
    public Toggle allToggle;
    public Toggle canToggle;
    public Toggle s2Toggle;
    public Toggle s3Toggle;
    public Toggle s4Toggle;
    public Toggle s5Toggle;
    List<SkillFormula> currentList = new List<SkillFormula>();
    List<SkillFormula> hasSfList = new List<SkillFormula>();
    List<SkillFormula> sfList = new List<SkillFormula>();
    List<SkillFormula> list5d;
    public void Init(bool isShow)
    {
        // Later calls return here, so rows and listeners are created only once.
        if (isInit)
        {
            return;
        }
        isInit = true;

        allToggle.isOn = true;

        // ShowPage indexes formulaUIList for up to showCount items, so there must be at least
        // showCount rows.
        for (int i = 0; i < 6; i++)
        {
            GameObject ui = Instantiate(Resources.Load("UI/SkillFormulaUI"), box.transform) as GameObject;
            SkillFormulaUI formulaUI = ui.GetComponent<SkillFormulaUI>();
            formulaUI.onClickSkill.AddListener((Skill skill) =>
            {
                skillTipPlane.gameObject.SetActive(true);
                skillTipPlane.SetSkill(skill);
            });            
            formulaUI.onSynthesis.AddListener((SkillFormula v) =>
            {
                onSynthesis.Invoke(v);
            });
            formulaUI.dataImage.gameObject.SetActive(false);
            formulaUI.formulaBtn.gameObject.SetActive(isShow);
            formulaUI.transform.localPosition = Vector3.zero;
            formulaUI.transform.localScale = Vector3.one;
            formulaUIList.Add(formulaUI);
        }
        leftBtn.onClick.AddListener(() =>
                {
                    page--;
                    // At the first page the click only undoes the decrement and leaves the display
                    // unchanged.
                    if (page < 1)
                    {
                        page = 1;
                    }
                    else
                    {
                        ShowPage(page);
                    }
                });
        rightBtn.onClick.AddListener(() =>
        {
            page++;
            // Past the last page the index is clamped back and nothing is redrawn.
            if (page > pageMax)
            {
                page = pageMax;
            }
            else
            {
                ShowPage(page);
            }
        });
        ShowPage(page);

        canDoToggle.onValueChanged.AddListener((bool value) =>
        {
            UpdateType();
        });
    }
    public void UpdateType()
    {
        // Each toggle that is on overwrites currentList, so if several are on, the last one
        // checked here wins, in order from allToggle to s5Toggle.
        if (allToggle.isOn)
        {
            currentList = sfList;
        }
        if (canToggle.isOn)
        {
            currentList = hasSfList;
        }
        if (s2Toggle.isOn)
        {
            // Grades 2 to 5 are read with the indexer, so each must be a key in the dictionary;
            // grades 6 to 19 are checked with ContainsKey first.
            currentList = SkillManager.SortFormula(SkillManager.skillFormulaByGradeDictionary[2]);
        }
        if (s3Toggle.isOn)
        {
            currentList = SkillManager.SortFormula(SkillManager.skillFormulaByGradeDictionary[3]);
        }
        if (s4Toggle.isOn)
        {
            currentList = SkillManager.SortFormula(SkillManager.skillFormulaByGradeDictionary[4]);
        }
        if (s5Toggle.isOn)
        {
            // Grades 5 to 19 are merged once into a copy of the grade-5 list and cached, so the
            // list stored in the dictionary itself does not grow.
            if (list5d == null)
            {
                list5d = new List<SkillFormula>(SkillManager.skillFormulaByGradeDictionary[5]);
                for (int i = 6; i < 20; i++)
                {
                    if (SkillManager.skillFormulaByGradeDictionary.ContainsKey(i))
                    {
                        list5d.AddRange(SkillManager.skillFormulaByGradeDictionary[i]);
                    }
                }
            }
            
            currentList = SkillManager.SortFormula(list5d);
        }

        // Any change of list starts again at page 1, so page never points past the end of the new
        // list.
        page = 1;
        ShowPage(page);
    }
    void OnEnable()
    {
        UpdateData();
    }
    public void ShowPage(int value)
    {
        List<SkillFormula> list = GetForPage(value);
        // All rows are hidden first, so on a short last page the rows beyond the list stay hidden.
        for (int i = 0; i < formulaUIList.Count; i++)
        {
            formulaUIList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < list.Count; i++)
        {
            formulaUIList[i].SetFormula(list[i]);
            // Each row checks its ingredients against the player's current skill cards to mark
            // which ones are owned.
            formulaUIList[i].UpdateData(Singleton<PlayerManager>.Instance.player.skillCardController.skillList);
            formulaUIList[i].gameObject.SetActive(true);
        }
    }
    List<SkillFormula> GetForPage(int value)
    {
        List<SkillFormula> list = new List<SkillFormula>();
        // A page that runs past the end takes only the remainder: with 14 formulas, page 3 gives
        // 18 > 14, so 14 % 6 = 2 items, at indices 12 and 13.
        int num = showCount * value > currentList.Count ? currentList.Count % showCount : showCount;
        for (int i = 0; i < num; i++)
        {
            list.Add(currentList[showCount * (value - 1) + i]);
        }
        return list;
    }
    public void UpdateData()
    {
        // Both lists are rebuilt on each enable, while list5d is built on first use and then kept.
        hasSfList = SkillManager.SortFormula(SkillManager.HasFormula());
        sfList = SkillManager.SortFormula(SkillManager.skillFormulaList);
        UpdateType();
    }
}
