using UnityEngine;

/// <summary>
/// A scene object's animation whose clip ends with an animation event: each time the object is
/// shown, the event's method is called on it when the clip is over (game time).
/// </summary>
public class AnimationEnd : MonoBehaviour
{
    public string method;
    public float length = 1f;

    void OnEnable() { Invoke("End", length); }
    void OnDisable() { CancelInvoke(); }
    void End() { SendMessage(method); }
}
