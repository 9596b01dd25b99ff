// Stand-in for the Unity engine (UnityEngine.ScreenCapture): the engine is not rebuilt; this plain stand-in lets the game's code run.
namespace UnityEngine
{
    public static class ScreenCapture
    {
        // Nothing is drawn here, so there is no picture to write: the request is only logged.
        public static void CaptureScreenshot(string filename)
        {
            Debug.LogWarning("ScreenCapture.CaptureScreenshot(\"" + filename + "\"): nothing is drawn, no screenshot written.");
        }
    }
}
