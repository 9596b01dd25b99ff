/*
 * Holds the two texts a difficulty entry fills: its name and its smText.
 */
using UnityEngine;
using UnityEngine.UI;

public class DifficultyBox : MonoBehaviour
{
    public Text levelText;
    public Text expText;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
