using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Reward-video panel run by ADS: names the reward, plays the video on the button and pays the
/// reward on the next press once the video has finished. Closing it, by the exit button or by ADS,
/// raises onPanelClose.
/// </summary>
public class AdvertisementPanel : BasePanel
{
    public class AdvertisementPanelEvent : UnityEvent
    {
    }

    public AdvertisementPanelEvent onPanelClose { get; set; } = new AdvertisementPanelEvent();

    public Button button;
    public Text btnText;
    public Text rewardText;
    public Button exitBtn;

    void Awake()
    {
        exitBtn.onClick.AddListener(() => um.ClosePanel(this));
    }

    public override void ClosePanel()
    {
        base.ClosePanel();
        onPanelClose.Invoke();
    }
}
