/*
 * Pairs a pet list box with a pet property box and calls petListBox.SynchroPlayer once in Start.
 */
using UnityEngine;

public class PetPropertyPlane : MonoBehaviour {

    public PetListBox petListBox;
    public PetPropertyBox petPropertyBox;
    // Use this for initialization
    void Start () {
        petListBox.SynchroPlayer();
	}
	
	
}
