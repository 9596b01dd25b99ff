/*
 * One row of the formula list: ingredient icons, the result icon and a synthesis button.
 * SetFormula builds the icons, and UpdateData then marks which ingredients the player owns and
 * whether the formula can be made. Clicks on icons and on the button are raised again as
 * onClickSkill and onSynthesis.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SkillFormulaUI : MonoBehaviour
{
    public Transform formulaBox;
    public SkillImage formulaSkill;
    public Button formulaBtn;
    public SkillFormula formula;
    public GameObject lockImage;
    public GameObject dataImage;
    public SkillFormulaUIEvent onSynthesis { get; set; } = new SkillFormulaUIEvent();
    public SkillFormulaUIClickEvent onClickSkill { get; set; } = new SkillFormulaUIClickEvent();
    List<SkillImage> skillImageList = new List<SkillImage>();

    public int hasCount;
    public bool isLock;
    public bool isCan;

    void Start()
    {
        formulaSkill.isShowLevel = false;
        // The listener reads formula when clicked, so it always sends the formula set most
        // recently.
        formulaBtn.onClick.AddListener(() =>
        {
            onSynthesis.Invoke(formula);
        });
    }

    /// <summary>
    /// dataImage stays visible unless every ingredient is matched, so it marks a formula that
    /// cannot yet be made.
    /// </summary>
    public void UpdateData(List<Skill> list)
    {
        hasCount = 0;
        dataImage.SetActive(true);
        isCan = false;
        // With no formula the row stays in the cannot-make state.
        if (formula == null) { return; }
        int num = 0;
        List<string> skillList = new List<string>();
        // Owned ids are copied so that matched ones can be removed without changing the caller's
        // list.
        foreach (var item in list)
        {
            skillList.Add(item.id);
        }
        foreach (var item in skillImageList)
        {
            bool isBreak = false;
            // Each match consumes one owned id, so repeated ingredients need repeated cards: for
            // ingredients A, A, B and owned A, B, the second A is disabled and num ends at 2 of 3,
            // so isCan stays false.
            for (int i = 0; i < skillList.Count; i++)
            {
                if (item.skill.id == skillList[i])
                {
                    hasCount++;
                    item.isDisable = false;
                    skillList.RemoveAt(i);
                    num++;
                    isBreak = true;
                    if (num >= formula.list.Count)
                    {
                        dataImage.SetActive(false);
                        isCan = true;
                    }
                    break;
                }
            }
            if (isBreak == false)
            {
                item.isDisable = true;
            }
        }
    }

    public void SetFormula(SkillFormula formula)
    {
        // Icons from the previous formula are removed before new ones are built, since the row is
        // reused for each page.
        formulaBox.RemoveAll();
        skillImageList = new List<SkillImage>();
        this.formula = formula;
        foreach (var item in formula.list)
        {
            SkillImage skillImage = (Instantiate(Resources.Load("UI/Image/SkillImage"), formulaBox) as GameObject).GetComponent<SkillImage>();
            skillImage.SetSkill(item);
            // The ingredient's base level is set to 1 for display.
            skillImage.skill.levelOriginal = 1;
            skillImage.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
            // An ingredient icon is locked when the player has not unlocked that skill.
            skillImage.isLock = !Singleton<PlayerManager>.Instance.HasUnlockSkill(item);
            skillImageList.Add(skillImage);
            skillImage.isShowLevel = false;
            skillImage.onMouseClick.AddListener((GameImage v) =>
            {
                onClickSkill.Invoke((v as SkillImage).skill);
            });
        }

        formulaSkill.SetSkill(formula.skill);
        formulaSkill.isLock = !Singleton<PlayerManager>.Instance.HasUnlockSkill(formula.skill.id);
        // The row is reused on each page, so the listener of the last call is dropped first and one
        // click on the result icon fires onClickSkill once.
        formulaSkill.onMouseClick.RemoveAllListeners();
        formulaSkill.onMouseClick.AddListener((GameImage v) =>
        {
            onClickSkill.Invoke((v as SkillImage).skill);
        });
        // lockImage and isLock follow the formula's own lock flag.
        lockImage.SetActive(formula.isLock);
        isLock = formula.isLock;
    }

    public class SkillFormulaUIEvent : UnityEvent<SkillFormula> { }
    public class SkillFormulaUIClickEvent : UnityEvent<Skill> { }
}
