/*
 * Switches between a formula plane and a pet plane, driven by two toggles, after first
 * initialising formulaPlane with false.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class HandbookPlane : MonoBehaviour
{

    public Toggle formulaBtn;
    public Toggle petBtn;

    public FormulaPlane formulaPlane;

    public PetShowPlane petShowPlane;

    void Start()
    {
        formulaPlane.Init(false);

        formulaBtn.onValueChanged.AddListener((bool isOn) =>
        {
            // Toggles also report being switched off; only the switch-on event shows a plane.
            if (!isOn) return;
            ShowPlane(formulaPlane.gameObject);
        });

        petBtn.onValueChanged.AddListener((bool isOn) =>
        {
            if (!isOn) return;
            ShowPlane(petShowPlane.gameObject);
        });
    }

    void ShowPlane(GameObject obj)
    {
        formulaPlane.gameObject.SetActive(false);
        petShowPlane.gameObject.SetActive(false);

        obj.SetActive(true);
    }
}
