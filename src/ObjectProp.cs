using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of every game object with an id (roles, pets, monsters, balls, props), and the object
/// pool for prefabs loaded by path. Pooled objects are named after their path; DestroyToPools
/// hides an object (now or after a delay) and Instantiate reuses a hidden one of the same path
/// before making a new one.
/// </summary>
public class ObjectProp : MonoBehaviour
{
    public string id;

    public RectTransform rectTransform { get { return transform as RectTransform; } }

    static Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
    static Dictionary<string, List<GameObject>> pools = new Dictionary<string, List<GameObject>>();

    /// <summary>
    /// Loads the prefab of path once and keeps it (preloading).
    /// </summary>
    public static Object LoadObject(string path)
    {
        Object prefab;
        if (!prefabs.TryGetValue(path, out prefab) || prefab == null)
        {
            prefab = Resources.Load(path);
            prefabs[path] = prefab;
        }
        return prefab;
    }

    /// <summary>
    /// An object of path under parent, placed as the prefab is; tag is set unless empty.
    /// </summary>
    public static GameObject Instantiate(string path, Transform parent, string tag = "")
    {
        GameObject go = Take(path, parent);
        if (go == null)
        {
            go = (GameObject)Object.Instantiate(LoadObject(path), parent);
            go.name = path;
        }
        return Tagged(go, tag);
    }

    public static GameObject Instantiate(string path, string tag)
    {
        return Instantiate(path, null, tag);
    }

    /// <summary>
    /// An object of path under parent at a world position and rotation.
    /// </summary>
    public static GameObject Instantiate(string path, Vector3 position, Quaternion rotation, Transform parent, string tag = "")
    {
        GameObject go = Take(path, parent);
        if (go == null)
        {
            go = (GameObject)Object.Instantiate(LoadObject(path), position, rotation, parent);
            go.name = path;
        }
        else
        {
            go.transform.position = position;
            go.transform.rotation = rotation;
        }
        return Tagged(go, tag);
    }

    /// <summary>
    /// Hides the object and keeps it for reuse by its path (its name), after delay seconds if
    /// delay is above 0.
    /// </summary>
    public static void DestroyToPools(GameObject go, float delay = 0)
    {
        if (delay > 0)
        {
            go.AddComponent<DelayDestroyToPools>().DO(delay);
        }
        else
        {
            go.SetActive(false);
        }
        List<GameObject> pool;
        if (!pools.TryGetValue(go.name, out pool))
        {
            pool = pools[go.name] = new List<GameObject>();
        }
        if (!pool.Contains(go))
        {
            pool.Add(go);
        }
    }

    /// <summary>
    /// A hidden pooled object of path, moved under parent and reset to the prefab's local
    /// placement, then shown; null if there is none. Destroyed objects are dropped.
    /// </summary>
    static GameObject Take(string path, Transform parent)
    {
        List<GameObject> pool;
        if (!pools.TryGetValue(path, out pool)) return null;
        pool.RemoveAll(o => o == null);
        GameObject go = pool.Find(o => !o.activeSelf);
        if (go == null) return null;
        pool.Remove(go);
        Transform prefab = ((GameObject)LoadObject(path)).transform;
        go.transform.SetParent(parent, false);
        go.transform.localPosition = prefab.localPosition;
        go.transform.localRotation = prefab.localRotation;
        go.transform.localScale = prefab.localScale;
        go.SetActive(true);
        return go;
    }

    static GameObject Tagged(GameObject go, string tag)
    {
        if (tag != "") go.tag = tag;
        return go;
    }
}
