// Stand-in for the Unity engine (Component, Behaviour): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        // The object being given a component, so that the component knows it from its constructor on.
        [ThreadStatic] internal static GameObject constructing;
        internal GameObject go;

        public Component() { go = constructing; }

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>(bool includeInactive = false) { return go.GetComponentInParent<T>(includeInactive); }

        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) { go.SendMessage(methodName, options); }
        public void BroadcastMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) { go.BroadcastMessage(methodName, options); }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        // Update and the other frame messages reach only enabled behaviours; OnEnable/OnDisable follow the flag.
        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (this is MonoBehaviour m && !destroyed) EngineLoop.Refresh(m);
            }
        }
        public bool isActiveAndEnabled { get { return m_Enabled && go.activeInHierarchy; } }
    }
}
