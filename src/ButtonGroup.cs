using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// A row of toggles used as tab buttons: reports the toggle that was turned on.
/// </summary>
public class ButtonGroup : MonoBehaviour
{
    public class ButtonGroupEvent : UnityEvent<Toggle>
    {
    }

    public ButtonGroupEvent onClick { get; set; } = new ButtonGroupEvent();

    void Awake()
    {
        foreach (Toggle toggle in GetComponentsInChildren<Toggle>(true))
        {
            toggle.onValueChanged.AddListener(value =>
            {
                if (value)
                    onClick.Invoke(toggle);
            });
        }
    }
}
