// Stand-in for the Unity engine (UnityEngine.Object): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        string m_Name = "";
        // Set when the object is really destroyed (at the end of the frame): from then on it compares equal to null.
        internal bool destroyed;

        public virtual string name { get { return m_Name; } set { m_Name = value; } }

        public int GetInstanceID() { return RuntimeHelpers.GetHashCode(this); }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return (object)a == (object)b;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other)
        {
            if (other != null && !(other is Object)) return false;
            return this == (Object)other;
        }

        // Destruction takes effect at the end of the frame (after t seconds of game time when t > 0).
        public static void Destroy(Object obj, float t = 0f)
        {
            if (IsNull(obj)) return;
            EngineLoop.QueueDestroy(obj, t);
        }

        // The first object of the type (a component of an active object) in the scene.
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in EngineLoop.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) return go;
                Component c = go.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        public static Object Instantiate(Object original) { return Clone(original, null, false, null, Quaternion.identity); }
        public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent, false, null, Quaternion.identity); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Clone(original, parent, false, position, rotation); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }

        static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion rotation)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is GameObject g ? g : (original as Component)?.gameObject;
            if (source == null)
            {
                Object copy = (Object)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneTree(source, map);
            root.name = source.name + "(Clone)";
            Transform t = root.transform;
            if (position != null)
            {
                t.SetParent(parent, false);
                t.position = position.Value;
                t.rotation = rotation;
            }
            else
            {
                if (parent == null || worldStays)
                {
                    t.position = source.transform.position;
                    t.rotation = source.transform.rotation;
                }
                t.SetParent(parent, worldStays);
            }
            // The tree was built inactive so that no message ran half-way; activation now runs Awake/OnEnable.
            root.SetActive(source.activeSelf);
            return map[original];
        }

        // Copies the GameObject tree with its components (no lifecycle message runs: the copy's root is inactive).
        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneObjects(source, null, map, pairs);
            foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
            return root;
        }

        static GameObject CloneObjects(GameObject source, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(source.name);
            if (parent == null) go.m_Active = false;
            else { go.m_Active = source.activeSelf; go.transform.SetParent(parent, false); }
            go.layer = source.layer;
            go.tag = source.tag;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components.ToArray())
            {
                if (c is Transform || c.destroyed) continue;
                Component copy = go.AddComponentRaw(c.GetType());
                if (c is Behaviour b) ((Behaviour)copy).m_Enabled = b.m_Enabled;
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            go.transform.CopyLocal(source.transform);
            foreach (Transform child in source.transform.children.ToArray())
                if (!child.destroyed) CloneObjects(child.gameObject, go.transform, map, pairs);
            return go;
        }

        // Engine components keep all their fields but the [NonSerialized] ones (runtime state); the game's
        // components keep the fields Unity serializes (public or [SerializeField]); the others keep what their
        // constructor gave them.
        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (engine ? f.IsDefined(typeof(NonSerializedAttribute), false) : !SerializedFields.IsSerialized(f)) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map, engine));
                }
            }
        }

        // References into the copied tree point into the copy; lists and arrays are new; Unity events are
        // fresh (runtime listeners are not copied); the game's [Serializable] classes are copied field by field.
        static object CopyValue(object value, Dictionary<Object, Object> map, bool engine)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            Type t = value.GetType();
            if (t.IsValueType || value is string) return value;
            if (value is UnityEventBase) return Activator.CreateInstance(t, true);
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) copy.SetValue(CopyValue(array.GetValue(i), map, engine), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value) copy.Add(CopyValue(item, map, engine));
                return copy;
            }
            if (!engine && SerializedFields.IsSerializableType(t))
            {
                object copy = SerializedFields.New(t);
                CopyFields(value, copy, map);
                return copy;
            }
            return value;
        }
    }
}
