/*
 * Groups a row's child PetShowImage slots, names them by position and re-raises their pointer
 * events as the row's own. Hovering highlights the slot, green when canFightPet is true and red
 * otherwise.
 */
using UnityEngine;
using UnityEngine.Events;

public class PetBattleRow : MonoBehaviour
{
    public class PetBattleRowEvent : UnityEvent<PetShowImage> { }

    public PetBattleRowEvent onClick { get; set; } = new PetBattleRowEvent();

    public PetBattleRowEvent onDown { get; set; } = new PetBattleRowEvent();

    public PetBattleRowEvent onEnter { get; set; } = new PetBattleRowEvent();

    public PetBattleRowEvent onExit { get; set; } = new PetBattleRowEvent();

    public PetBattleRowEvent onUp { get; set; } = new PetBattleRowEvent();

    public PetShowImage[] list;

    /// <summary>
    /// Read at each hover, so a change shows on the next enter.
    /// </summary>
    public bool canFightPet = false;

    private void Awake()
    {
        list = GetComponentsInChildren<PetShowImage>();
        int index = 1;
        foreach (var p in list)
        {
            p.onMouseEnter.AddListener(g => {
                (g as PetShowImage).isHighlight = true;
                if (canFightPet)
                {
                    (g as PetShowImage).highlightColor = Color.green;
                }
                else
                {
                    (g as PetShowImage).highlightColor = Color.red;
                }
                onEnter.Invoke((g as PetShowImage));
            });

            p.onMouseExit.AddListener(g => {
                (g as PetShowImage).isHighlight = false;
                onExit.Invoke((g as PetShowImage));
            });

            p.onMouseDown.AddListener(g => {
                onDown.Invoke((g as PetShowImage));
            });

            p.onMouseClick.AddListener(g => {
                
                onClick.Invoke((g as PetShowImage));
            });

            p.onMouseUp.AddListener(g => {
                onUp.Invoke((g as PetShowImage));
            });

            // Names run from "1" in the order GetComponentsInChildren returns the slots;
            // PetBattlePanel parses them and GetPsi matches them.
            p.name = index.ToString();
            index++;
        }
    }

    /// <summary>
    /// Linear search that compares v as a string with each name; 0 or a number past the slot count
    /// gives null.
    /// </summary>
    public PetShowImage GetPsi(int v)
    {
        foreach (var p in list)
        {
            if (v.ToString() == p.name)
            {
                return p;
            }
        }
        return null;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

}
