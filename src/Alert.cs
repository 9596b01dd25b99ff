using UnityEngine.Events;

/// <summary>
/// Message and confirm dialog: opens UIManager's alert panel with an AlertData. ok runs on
/// confirm and cancel on cancel, each with data.
/// </summary>
public static class Alert
{
    public static void Show(string text, UnityAction<object> ok = null, UnityAction<object> cancel = null, object data = null)
    {
        UIManager um = MonoSingleton<UIManager>.Instance;
        um.OpenPanel(um.alertPanel, new AlertData { text = text, ok = ok, cancel = cancel, data = data });
    }
}
