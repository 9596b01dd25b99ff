/*
 * Holds the label text of a treasure group button.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreasureGroupBtn : MonoBehaviour
{
    public Text text;
}
