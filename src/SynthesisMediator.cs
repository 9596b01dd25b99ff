/*
 * Connects the synthesis panels to the player manager. It forwards pet synthesis, refreshes the
 * spoils panel after a skill synthesis, and turns a confirmed skill formula into a new skill. Once
 * the listeners are wired, onInitComplete is raised.
 */
using UnityEngine;

/// <summary>
/// 功能：合成界面管理
/// </summary>
public class SynthesisMediator : Mediator
{

    private void Start()
    {
        InitPanelEvent();

        // Raised only after every listener is registered.
        onInitComplete.Invoke(this);
    }

    private void InitPanelEvent()
    {
        um.petSynthesisPanel.onSynthesisPet.AddListener(pets =>
        {
            pm.SynthesisPet(pets);
        });
        um.petSynthesisPanel.exitBtn.onClick.AddListener(() =>
        {
            um.ClosePanel(um.petSynthesisPanel);
            // Leaving pet synthesis also advances to the mission-complete phase.
            mm.Phase_MissionComplete();
        });

        um.skillSynthesisPanel.onSynthesis.AddListener(skillFormula =>
        {
            um.skillSynthesisPanel.synthesisPlane.SetFormula(skillFormula);
        });

        pm.onSynthesisSkillComplete.AddListener(value =>
        {
            um.skillSpoilsPanel.UpdateSkill();
        });

        um.skillSynthesisPanel.synthesisPlane.onSynthesis.AddListener((list, skill) =>
        {
            // The new skill's experience is the sum of provideExp over every consumed skill, so
            // inputs giving 10 and 25 yield 35. Each input is removed as it is counted.
            System.Numerics.BigInteger exp = 0;
            foreach (Skill value in list)
            {
                exp += value.provideExp;
                PlayerManager.Instance.skillCardController.RemoveSkill(value);
            }
            PlayerManager.Instance.skillCardController.AddSkill(skill.id, skill.level, -1, exp);

            um.skillSpoilsPanel.UpdateSkill();
            um.skillSynthesisPanel.synthesisPlane.skillBagBox.UpdateSkill();
            // Switches from the synthesis page to the spoils panel after both views are refreshed.
            um.OpenPanel(um.skillSpoilsPanel);
            um.ClosePanel(um.skillSynthesisPanel);
        });
    }
}
