using UnityEngine;

/// <summary>
/// Base of every panel under UIManager. Panels start hidden: opening shows the panel's object and
/// closing hides it. The shared managers are read on use, so they are ready in a subclass's own
/// Awake, OnEnable or Start.
/// </summary>
public class BasePanel : MonoBehaviour
{
    protected MissionManager mm { get { return MonoSingleton<MissionManager>.Instance; } }
    protected UIManager um { get { return MonoSingleton<UIManager>.Instance; } }
    protected PlayerManager pm { get { return Singleton<PlayerManager>.Instance; } }
    protected SpoilsManager sm { get { return MonoSingleton<SpoilsManager>.Instance; } }
    protected CardManager cm { get { return MonoSingleton<CardManager>.Instance; } }
    protected SetupManager em { get { return MonoSingleton<SetupManager>.Instance; } }

    /// <summary>
    /// obj is the data the panel opens with (UIManager.OpenPanel passes it through).
    /// </summary>
    public virtual void OpenPanel(object obj = null)
    {
        gameObject.SetActive(true);
    }

    public virtual void ClosePanel()
    {
        gameObject.SetActive(false);
    }
}
