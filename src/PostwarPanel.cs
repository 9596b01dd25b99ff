/*
 * Shows the WinTimeline while the panel is enabled and hides it on disable. The timeline's exit
 * button raises onExit, and that button stays hidden until WinAnimeOverEvent runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PostwarPanel : BasePanel
{
    public class PostwarPanelEvent : UnityEvent { }

    public PostwarPanelEvent onExit { get; set; } = new PostwarPanelEvent();

    public WinTimeline winTimeline;

    private void Start()
    {
        winTimeline.exitBtn.onClick.AddListener(() => {

            onExit.Invoke();
        });
    }
    void OnEnable()
    {
        winTimeline.gameObject.SetActive(true);
    }
    void OnDisable()
    {
        winTimeline.gameObject.SetActive(false);
    }
}
