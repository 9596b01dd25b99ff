/*
 * Colours the child Images found in Awake from an int list: entry i sets Image i to green when it
 * is 0 and red otherwise.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FormationImage : MonoBehaviour
{

    private Image[] imageList;

    private void Awake()
    {
        imageList = GetComponentsInChildren<Image>();
    }

    public void Set(List<int> list)
    {
        // The list must not be longer than the number of child Images.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] == 0)
            {
                imageList[i].color = Color.green;
            }
            else
            {
                imageList[i].color = Color.red;
            }
        }
    }
}
