// Stand-in for Unity's UI module (UnityEngine.UI.Button): the engine is not rebuilt; there is no pointer input, the host presses a button with Press().
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        // What a click does in Unity: nothing on an inactive, disabled or non-interactable button.
        public void Press()
        {
            if (!IsActive() || !IsInteractable()) return;
            onClick.Invoke();
        }
    }
}
