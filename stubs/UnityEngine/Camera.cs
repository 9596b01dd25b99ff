// Stand-in for the Unity engine (Camera, Canvas, AudioSource, AudioListener): the engine is not rebuilt; this plain stand-in lets the game's code run.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        // The first enabled camera tagged "MainCamera"; one is made when there is none.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in EngineLoop.objects)
                    if (!go.destroyed && go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                var camera = new GameObject("Main Camera") { tag = "MainCamera" };
                return camera.AddComponent<Camera>();
            }
        }
    }

    public class Canvas : Behaviour
    {
        // A root canvas covers the screen, whose pixels are its world units (an overlay canvas).
        public Canvas()
        {
            if (go == null || go.transform.parent != null) return;
            ((RectTransform)go.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
            go.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        }

        public string sortingLayerName { get; set; } = "Default";
    }

    // Nothing is heard: the source keeps its settings and whether it is playing.
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
}
