/*
 * Lets the player pick skills from the bag as ingredients for a chosen formula and confirm the
 * synthesis. SetFormula marks which bag entries may be used. Clicking an entry toggles it in
 * selectList up to the formula's ingredient count. After every change, TestFormula rebuilds
 * skillList and decides whether the confirm button works. Confirming raises onSynthesis with that
 * list and the formula's result skill.
 */
using JetBrains.Annotations;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SkillSynthesisPlane : MonoBehaviour
{
    public SkillFormulaUI skillFormulaUI;

    public SkillSpoilsBox skillBagBox;

    public Button enterBtn;

    public SkillFormulaTipBox skillFormulaTipBox;
    public SkillCard skillCard;

    private List<Skill> skillList;

    public class SynthesisPlaneEvent : UnityEvent<List<Skill>, Skill> { }
    public SynthesisPlaneEvent onSynthesis { get; set; } = new SynthesisPlaneEvent();


    private List<SkillSelectImage> selectList = new List<SkillSelectImage>();

    private void Start()
    {
        // Only entries that hold a skill and were enabled by SetFormula react to clicks.
        skillBagBox.onClick.AddListener(value =>
        {
            if (value.skill != null && value.enable)
            {
                foreach (SkillSelectImage i in selectList)
                {
                    // A second click on a selected entry deselects it. Returning right after
                    // Remove leaves the foreach before List<T> would detect the change on its next
                    // step.
                    if (value == i)
                    {
                        i.select = false;
                        selectList.Remove(i);
                        TestFormula();
                        return;
                    }
                }
                // The selection cap equals the formula's ingredient count; with 3 ingredients, a
                // fourth click is ignored.
                if (selectList.Count >= skillFormulaUI.formula.list.Count) return;
                value.select = true;
                selectList.Add(value);
                TestFormula();
            }
        });
        enterBtn.onClick.AddListener(() =>
        {
            // Sends the skillList built by the last TestFormula call.
            onSynthesis.Invoke(skillList, skillFormulaUI.formula.skill);
            selectList = new List<SkillSelectImage>();
        });
    }

    private void OnDisable()
    {
        selectList = new List<SkillSelectImage>();
    }

    private void OnEnable()
    {

        skillBagBox.ClearSelect();
        skillBagBox.ClearSelection();
        skillBagBox.UpdateSkill();
        enterBtn.interactable = false;
        TestFormula();
    }


    public void SetFormula(SkillFormula formula)
    {
        skillCard.SetSkill(formula.skill, false);
        // Entries selected under the previous formula are unmarked before the list is replaced.
        foreach (SkillSelectImage i in selectList) i.select = false;
        selectList = new List<SkillSelectImage>();
        foreach (SkillSelectImage i in skillBagBox.passiveSkillList)
        {
            // Each entry starts disabled and is enabled only if its skill id appears in
            // formula.list; passive and active lists get the same treatment.
            i.enable = false;
            foreach (string j in formula.list)
            {
                if (i.skill != null && i.skill.id == j)
                {
                    i.enable = true;
                    break;
                }
            }
        }

        foreach (SkillSelectImage i in skillBagBox.activeSkillList)
        {
            i.enable = false;
            foreach (string j in formula.list)
            {
                if (i.skill != null && i.skill.id == j)
                {
                    i.enable = true;
                    break;
                }
            }
        }
        skillFormulaUI.SetFormula(formula);
        TestFormula();
    }

    private void TestFormula()
    {
        skillList = new List<Skill>();
        foreach (SkillSelectImage i in selectList) skillList.Add(i.skill);
        skillFormulaUI.UpdateData(skillList);
        // Confirm becomes usable only while the formula UI's dataImage is inactive after
        // UpdateData.
        enterBtn.interactable = !skillFormulaUI.dataImage.activeSelf;
    }
}
