/*
 * Runs a rewarded-video panel. Open stores up to three callbacks and shows the panel. The
 * listeners that Init wires up then react to the ad finishing, the ad being skipped, the panel
 * button and the panel closing. Init must run before any Open, because the callbacks are only ever
 * invoked from those listeners. The panel button starts the "Open" placement until the finish
 * event sets isFinish; after that the button pays out through action and closes the panel. Closing
 * the panel always clears all three callbacks, so each Open serves one viewing.
 */
using UnityEngine;
using UnityEngine.Events;

public class ADS
{
    public static string ResetTalent = "ResetTalent";

    public static UnityAction action;
    public static UnityAction skippedAction;
    public static UnityAction closeAction;

    public static bool isFinish;
    /// <summary>
    /// Set to true by Open and cleared when the reward is claimed or the ad is skipped. While it is
    /// true, closing the panel also invokes closeAction.
    /// </summary>
    static bool isClose;

    public static void Init()
    {
        MonoSingleton<SceneManager>.Instance.chuanShanJiaScript.onFinish.AddListener((string value) => 
        {
            isFinish = true;
            MonoSingleton<UIManager>.Instance.advertisementPanel.btnText.text = "领取奖励";
        });
        MonoSingleton<SceneManager>.Instance.chuanShanJiaScript.onSkipped.AddListener((string value) =>
        {
            skippedAction?.Invoke();
            isClose = false;
        });
        MonoSingleton<UIManager>.Instance.advertisementPanel.button.onClick.AddListener(() => 
        {
            if(isFinish)
            {
                action?.Invoke();
                isClose = false;
                MonoSingleton<UIManager>.Instance.ClosePanel(MonoSingleton<UIManager>.Instance.advertisementPanel);
            }
            else
            {
                MonoSingleton<SceneManager>.Instance.AdvertisementShow("Open");
            }
        });
        MonoSingleton<UIManager>.Instance.advertisementPanel.onPanelClose.AddListener(() =>
        {
            if (isClose) closeAction?.Invoke();

            action = null;
            skippedAction = null;
            closeAction = null;
        });
    }

    public static void Open(UnityAction action, string reward, UnityAction skippedAction = null, UnityAction closeAction = null)
    {
        isClose = true;

        ADS.action = action;
        ADS.skippedAction = skippedAction;
        ADS.closeAction = closeAction;

        MonoSingleton<UIManager>.Instance.OpenPanel("AdvertisementPanel");

        // Reset on every Open so the button starts the video again instead of paying out a reward
        // finished during an earlier opening.
        isFinish = false;
        MonoSingleton<SceneManager>.Instance.chuanShanJiaScript.placementId = "Open";
        MonoSingleton<UIManager>.Instance.advertisementPanel.btnText.text = "观看视频";
        MonoSingleton<UIManager>.Instance.advertisementPanel.rewardText.text = reward;
    }
}
