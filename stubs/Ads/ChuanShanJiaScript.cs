// Plain stand-in for the game's rewarded-video ad SDK wrapper (the ad service is not rebuilt): showing an ad reports start at once and finish on the next frame, so the rewarded jobs run. No billing.
using UnityEngine;
using UnityEngine.Events;

public class ChuanShanJiaScript : MonoBehaviour
{
    public class ChuanShanJiaEvent : UnityEvent<string>
    {
    }

    // Each event passes the placement id of the ad.
    public ChuanShanJiaEvent onStart = new ChuanShanJiaEvent();
    public ChuanShanJiaEvent onFinish = new ChuanShanJiaEvent();
    public ChuanShanJiaEvent onSkipped = new ChuanShanJiaEvent();

    public string placementId;

    // The placement whose ad is playing; it finishes on the next frame.
    string playing;

    // With no ad service there is nothing to fetch: an ad is always ready.
    public void LoadRewardAd()
    {
    }

    // Shows the ad for the placement: it starts now and is watched to the end.
    public void OnUnityAdsReady(string id)
    {
        playing = id;
        onStart.Invoke(id);
    }

    void Update()
    {
        if (playing == null) return;
        string id = playing;
        playing = null;
        onFinish.Invoke(id);
    }
}
