/*
 * A skill synthesis page. Choosing a formula in formulaPlane reveals the synthesis plane and
 * raises onSynthesis with that formula. Each time the page is enabled, the formula data is
 * refreshed and the synthesis plane is hidden again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 功能：技能合成页面
/// </summary>
public class SkillSynthesisPanel : BasePanel
{
    public FormulaPlane formulaPlane;

    public SkillSynthesisPlane synthesisPlane;

    public Button exitBtn;

    public class SynthesisPanelEvent : UnityEvent<SkillFormula> { }
    public SynthesisPanelEvent onSynthesis { get; set; } = new SynthesisPanelEvent();



    private void Start()
    {
        exitBtn.onClick.AddListener(() =>
        {
            // Exit closes through the UI manager rather than deactivating the object directly.
            um.ClosePanel(um.skillSynthesisPanel);
        });
        formulaPlane.Init(true);
        synthesisPlane.gameObject.SetActive(false);
        formulaPlane.onSynthesis.AddListener(value =>
        {
            synthesisPlane.gameObject.SetActive(true);
            onSynthesis.Invoke(value);
        });
    }

    private void OnEnable()
    {
        formulaPlane.UpdateData();
        // Hidden again on every enable, so the plane only appears after a formula is chosen.
        synthesisPlane.gameObject.SetActive(false);
    }

    private void OnDisable()
    {
    }
}
