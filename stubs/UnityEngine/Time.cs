// Stand-in for the Unity engine (UnityEngine.Time): the engine is not rebuilt; this plain stand-in lets the game's code run.
namespace UnityEngine
{
    // The clock the engine loop (EngineLoop.RunFrame) advances.
    public static class Time
    {
        static float m_TimeScale = 1f;

        // Game time: scaled by timeScale (0 pauses it). In FixedUpdate, deltaTime is fixedDeltaTime.
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float fixedTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 1f / 3f;
        public static int frameCount { get; internal set; }
        public static float timeScale
        {
            get { return m_TimeScale; }
            set { m_TimeScale = value < 0f ? 0f : value; }
        }
    }
}
