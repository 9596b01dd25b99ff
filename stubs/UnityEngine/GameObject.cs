// Stand-in for the Unity engine (UnityEngine.GameObject): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // The transform first, then the components in the order they were added.
        internal readonly List<Component> components = new List<Component>();
        internal bool m_Active = true;
        readonly RectTransform m_Transform;

        public int layer;
        public string tag { get; set; } = "Untagged";

        public GameObject(string name) : this(name, false) { }

        // An asset (a prefab template read from a file, or a placeholder) is not in the scene: no lifecycle
        // message, no physics, not found by FindObjectOfType. Instantiate makes live copies of it.
        internal readonly bool isAsset;
        internal GameObject(string name, bool asset)
        {
            isAsset = asset;
            this.name = name;
            // Every object's transform is a RectTransform, so GetComponent<RectTransform>() finds it.
            m_Transform = (RectTransform)AddComponentRaw(typeof(RectTransform));
            if (!asset) EngineLoop.objects.Add(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_Active; } }
        public bool activeInHierarchy { get { return m_Active && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy); } }

        // OnEnable/OnDisable (and Awake on first activation) run down the hierarchy.
        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            m_Active = value;
            EngineLoop.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType)) return m_Transform;
            Component c = AddComponentRaw(componentType);
            if (c is MonoBehaviour m) EngineLoop.Refresh(m);
            return c;
        }

        internal Component AddComponentRaw(Type type)
        {
            GameObject previous = Component.constructing;
            Component.constructing = this;
            Component c;
            try { c = (Component)Activator.CreateInstance(type, true); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            finally { Component.constructing = previous; }
            c.go = this;
            // Unity's serializer gives a script's null serialized fields their empty values: "", empty
            // arrays and lists, new [Serializable] objects and events.
            if (c is MonoBehaviour)
                foreach (FieldInfo f in SerializedFields.Fields(type))
                    if (f.GetValue(c) == null && !typeof(Object).IsAssignableFrom(f.FieldType))
                        f.SetValue(c, f.FieldType == typeof(string) ? "" : f.FieldType.IsArray
                            ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : SerializedFields.New(f.FieldType));
            components.Add(c);
            if (c is MonoBehaviour m && !isAsset) EngineLoop.behaviours.Add(m);
            if (c is Collider2D collider && !isAsset) EngineLoop.colliders.Add(collider);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>() { return Collect<T>(this, false, false); }
        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = Collect<T>(this, true, includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Collect<T>(this, true, includeInactive); }
        public T GetComponentInParent<T>(bool includeInactive = false)
        {
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        // Components of this object (and, depth first, of its children) that are of type T (and of filter).
        static T[] Collect<T>(GameObject root, bool children, bool includeInactive, Type filter = null)
        {
            var list = new List<T>();
            void Visit(GameObject go)
            {
                if (go.destroyed || (!includeInactive && !go.activeInHierarchy && children)) return;
                foreach (Component c in go.components.ToArray())
                    if (!c.destroyed && c is T t && (filter == null || filter.IsInstanceOfType(c))) list.Add(t);
                if (children)
                    foreach (Transform child in go.m_Transform.children.ToArray()) Visit(child.gameObject);
            }
            Visit(root);
            return list.ToArray();
        }

        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!EngineLoop.Message(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) { BroadcastMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (GameObject go in EngineLoop.Tree(this))
                if (go.activeInHierarchy && EngineLoop.Message(go, methodName, parameter)) received = true;
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }
    }
}
