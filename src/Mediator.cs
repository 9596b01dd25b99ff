/*
 * A base MonoBehaviour that caches the shared manager instances in Awake, so subclasses reach them
 * through protected fields.
 */
using UnityEngine;
using UnityEngine.Events;

public class Mediator : MonoBehaviour
{
    protected MissionManager mm;
    protected UIManager um;
    protected PlayerManager pm;
    protected SpoilsManager sm;
    protected CardManager cm;
    protected SetupManager em;

    public UIManagerEvent onInitComplete { get; set; } = new UIManagerEvent();
    public class UIManagerEvent : UnityEvent<Mediator> { }

    /// <summary>
    /// Awake runs before Start, so subclass Start methods can rely on these fields.
    /// </summary>
    void Awake()
    {
        mm =  MonoSingleton<MissionManager>.Instance;
        um = MonoSingleton<UIManager>.Instance;
        pm = Singleton<PlayerManager>.Instance;
        sm = MonoSingleton<SpoilsManager>.Instance;
        em = MonoSingleton<SetupManager>.Instance;
        cm = MonoSingleton<CardManager>.Instance;
    }

}
