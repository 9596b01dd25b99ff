/*
 * Base for guide overlays: a public completion flag and a parameterless completion event.
 */
using UnityEngine;
using UnityEngine.Events;

public class BaseGuide : MonoBehaviour
{
    public bool IsComplete = false;

    public GuidePanelEvent onComplete { get; set; } = new GuidePanelEvent();
    public class GuidePanelEvent : UnityEvent
    {

    }
}
