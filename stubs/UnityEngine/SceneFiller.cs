// Stand-in for the Unity engine (the references a scene or prefab holds): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // Engine scenes are not written out, so the objects a scene would hold are made here.
    // Fill(root, skip) goes through root and all its descendants (inactive ones too), and on each component
    // fills every field Unity serializes (public or [SerializeField], not readonly) whose type is GameObject,
    // Transform/RectTransform or a concrete component type other than Component/Behaviour/MonoBehaviour, and
    // whose value is null (or destroyed), unless skip(field) is true:
    // - if the component's object has a direct child named after the field carrying that type (any object
    //   for GameObject, Transform), that child is used: the host can build some objects itself;
    // - else a new child named after the field is made, with a component of the field's type (GameObject and
    //   Transform fields get the bare child); its own fields are filled the same way first, then it is
    //   activated (so Awake/OnEnable run if root is active: build root inactive, Fill, then activate it so
    //   every Awake sees the filled fields).
    // A field whose type is (or is a base of) one being filled on the current chain is left null, and the
    // chain stops at MaxDepth new objects. Arrays and lists are left alone. Fields the game assigns itself at
    // runtime (a role, a body, a singleton, a data holder) must be skipped by the caller's filter.
    // Prefab templates read from files are filled at load (so every instance carries the objects) when
    // fillPrefabs is set, with prefabSkip as the filter; set both before the first load.
    public static class SceneFiller
    {
        public const int MaxDepth = 8;
        public static bool fillPrefabs;
        public static Func<FieldInfo, bool> prefabSkip;

        public static void Fill(GameObject root, Func<FieldInfo, bool> skip = null)
        {
            foreach (GameObject go in EngineLoop.Tree(root))
                foreach (Component c in go.components.ToArray())
                    if (!(c is Transform) && !c.destroyed) FillComponent(c, skip, new List<Type> { c.GetType() });
        }

        static bool Fillable(Type t)
        {
            return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
                && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour);
        }

        static void FillComponent(Component c, Func<FieldInfo, bool> skip, List<Type> chain)
        {
            foreach (FieldInfo f in SerializedFields.Fields(c.GetType()))
            {
                Type t = f.FieldType;
                if (!Fillable(t) || (f.GetValue(c) as Object) != null || skip != null && skip(f)) continue;
                if (chain.Exists(p => t.IsAssignableFrom(p))) continue;
                bool bare = t == typeof(GameObject) || typeof(Transform).IsAssignableFrom(t);
                Transform existing = c.transform.Find(f.Name);
                if (existing != null && (bare || existing.GetComponent(t) != null))
                {
                    f.SetValue(c, t == typeof(GameObject) ? existing.gameObject : bare ? existing : existing.GetComponent(t));
                    continue;
                }
                if (chain.Count > MaxDepth) continue;
                var child = new GameObject(f.Name, c.go.isAsset);
                child.m_Active = false;
                child.transform.SetParent(c.transform, false);
                if (bare) f.SetValue(c, t == typeof(GameObject) ? (object)child : child.transform);
                else
                {
                    Component made = child.AddComponentRaw(t);
                    f.SetValue(c, made);
                    chain.Add(t);
                    FillComponent(made, skip, chain);
                    chain.RemoveAt(chain.Count - 1);
                }
                child.SetActive(true);
            }
        }
    }
}
