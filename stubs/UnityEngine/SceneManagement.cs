// Stand-in for the Unity engine (UnityEngine.SceneManagement): the engine is not rebuilt; this plain stand-in lets the game's code run.
namespace UnityEngine.SceneManagement
{
    // The game imports the namespace but uses none of its members (its own global SceneManager wins).
    public enum LoadSceneMode { Single = 0, Additive = 1 }
}
