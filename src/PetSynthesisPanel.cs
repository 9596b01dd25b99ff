/*
 * A pet synthesis panel that passes the plane's pet array on through its own onSynthesisPet event.
 * Clear empties the plane's pet list.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// 功能：宠物合成界面
/// </summary>
public class  PetSynthesisPanel : BasePanel
{
    public SynthesisPetPlane synthesisPetPlane;

    public Button exitBtn;

    public class PetSynthesisPanelEvent : UnityEvent<Pet> { }
    public PetSynthesisPanelEvent onClickHandBookPet { get; set; } = new PetSynthesisPanelEvent();

    public class AltarPlaneComposeEvent : UnityEvent<Pet[]> { }
    public AltarPlaneComposeEvent onSynthesisPet { get; set; } = new AltarPlaneComposeEvent();


    private void Start()
    {
        // Relays each synthesis request unchanged, so listeners only need to know this panel.
        synthesisPetPlane.onSynthesis.AddListener(value=>
        {
            onSynthesisPet.Invoke(value);
        });
    }

    public void Clear()
    {
        synthesisPetPlane.Clear();
    }
}
