// Stand-in for Unity Ads' UnityEngine.Advertisements.Advertisement: a plain stand-in, the ad service is not rebuilt; an ad is always ready and showing it only logs.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized
        {
            get { return true; }
        }

        public static bool IsReady()
        {
            return true;
        }

        public static void Show()
        {
            Debug.Log("ad shown");
        }
    }
}
