using UnityEngine;

/// <summary>
/// Scene-object singleton. Instance is the registered component; on first access with none
/// registered it is looked up in the scene, and created on a new GameObject named after the type
/// if the scene has none. Awake registers the first instance, so the scene object wins.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T m_Instance;

    public static T Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType<T>();
                if (m_Instance == null)
                {
                    m_Instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
            }
            return m_Instance;
        }
    }

    protected virtual void Awake()
    {
        if (m_Instance == null)
        {
            m_Instance = this as T;
        }
    }
}
