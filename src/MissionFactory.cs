using UnityEngine;

/// <summary>
/// Mission factory
/// </summary>
public class MissionFactory
{
    /// <summary>
    /// Create scene by sv mv
    /// </summary>
    /// <param name="sv"></param>
    /// <param name="mv"></param>
    /// <returns></returns>
    public static Scene CreateScene(int sv, int mv, string type, SceneType scenetype)
    {
        // The prefab is loaded by the integer sv under Resources, and mv is passed to the scene as
        // its level. The hierarchy must contain Scene/Stage under the SceneManager, or Find
        // returns null.
        GameObject go = Object.Instantiate(Resources.Load("Stage/Scene/Scene/" + sv)
            , SceneManager.Instance.transform.Find("Scene").Find("Stage")) as GameObject;
        Scene scene = go.GetComponent<Scene>();
        scene.InitScene(mv, MonsterManager.GetSceneMonsterData(type), scenetype);
        return scene;
    }

    /// <summary>
    /// Bb
    /// </summary>
    /// <param name="t"></param>
    /// <param name="b"></param>
    /// <param name="c"></param>
    /// <param name="d"></param>
    /// <returns></returns>
    public static float bb(float t, float b, float c, float d)
    {
        // This is linear interpolation from b over duration d. For example, t=5, b=0, c=10, d=10
        // gives 5.
        return c * t / d + b;
    }

    /// <summary>
    /// Create secret scene
    /// </summary>
    /// <param name="mv"></param>
    /// <returns></returns>
    public static GameObject CreateSecretScene(int mv)
    {
        // The S prefix plus mv picks the secret prefab. The returned object is the root
        // GameObject, not the Scene component.
        GameObject go = Object.Instantiate(Resources.Load("Stage/Scene/SecretScene/S" + mv)
            , SceneManager.Instance.transform.Find("Scene").Find("Stage")) as GameObject;
        Scene scene = go.GetComponent<Scene>();
        return go;
    }
}
