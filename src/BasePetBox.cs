/*
 * Gives derived pet boxes shortcuts to the hero panel's shared pet list: its content transform and
 * its PetShowImage entries, looked up through UIManager on every access.
 */
using System.Collections.Generic;
using UnityEngine;

public class BasePetBox : MonoBehaviour
{
    protected Transform petListBox
    {
        get
        {
            return MonoSingleton<UIManager>.Instance.heroPanel.petPlane.petListBox.content;
        }
    }
    protected List<PetShowImage> petList
    {
        get
        {
            return MonoSingleton<UIManager>.Instance.heroPanel.petPlane.petListBox.petList;
        }
    }
}
