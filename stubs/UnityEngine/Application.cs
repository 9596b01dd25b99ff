// Stand-in for the Unity engine (UnityEngine.Application, Screen, SleepTimeout): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        // Every Debug log line, for the host or tests to capture.
        public static event LogCallback logMessageReceived;
        internal static void Raise(string condition, string stackTrace, LogType type) { logMessageReceived?.Invoke(condition, stackTrace, type); }

        public static int targetFrameRate { get; set; } = -1;
        // The version of the program that runs the game.
        public static string version
        {
            get
            {
                Version v = (Assembly.GetEntryAssembly() ?? typeof(Application).Assembly).GetName().Version;
                return v == null ? "1.0" : v.ToString(3);
            }
        }
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar); } }
    }

    // A phone screen held upright.
    public static class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
}
