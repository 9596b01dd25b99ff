using UnityEngine.Events;

/// <summary>
/// What Alert.Show passes to AlertPanel.OpenPanel: the text, the confirm and cancel callbacks
/// (either may be null) and the object handed to them.
/// </summary>
public class AlertData
{
    public string text;
    public UnityAction<object> ok;
    public UnityAction<object> cancel;
    public object data;
}
