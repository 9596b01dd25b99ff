/*
 * Holds a Text reference for debug output and has no logic of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugPanel : MonoBehaviour
{
    public Text text;
}
