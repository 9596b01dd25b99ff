// Stand-in for the Unity engine (prefab assets, read from a plain text file): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    // A prefab is a file NAME.prefab under the Resources folder holding one JSON object (comments and
    // trailing commas allowed), the root of the object tree:
    //   {
    //     "name": "Ball",                 // default: the file name for the root, "GameObject" below it
    //     "active": true, "layer": "Monster" (or a number), "tag": "Untagged",
    //     "position": [x, y, z], "rotation": [x, y, z] (Euler degrees), "scale": [x, y, z],   // local
    //     "components": [ { "type": "BaseBall", "enabled": true, "fields": { "lifeBase": 3 } } ],
    //     "children": [ { ...the same... } ]
    //   }
    // "type" is a full type name from any loaded assembly (the game's types have no namespace), or a
    // component's simple name ("CircleCollider2D", "Image"); "Transform"/"RectTransform" set the object's own
    // transform (e.g. "fields": { "sizeDelta": [600, 900] }). An unknown type or member is logged and skipped.
    // "fields" sets fields (any visibility) and settable properties by name; values go by the member's type:
    //   numbers, strings, bools; enums by name or number; Vector2/Vector3 [x, y(, z)]; Color [r, g, b(, a)];
    //   Quaternion [x, y, z] Euler degrees; arrays and List<T> as JSON arrays; a class or struct (also a
    //   PhysicsMaterial2D) as a JSON object of its members (the member's current value is filled if it has one);
    //   types with a static Parse(string) (BigInteger) from a number or string; null;
    //   a GameObject or component: the path of an object of this prefab ("" or "." is the root, "Body/Head" a
    //   descendant; a component is the first of the member's type on that object), or "res:PATH" for an asset
    //   loaded with Resources.Load (another prefab);
    //   any other asset (Sprite, AudioClip, Material, TextAsset, Object): a Resources path.
    // The template is an asset (GameObject.isAsset): its components are built (constructors run) but get no
    // message; Instantiate makes live copies, whose Awake/OnEnable run then.
    internal static class PrefabFile
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        public static GameObject Load(string file)
        {
            var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(file), options))
            {
                var members = new List<KeyValuePair<Component, JsonElement>>();
                GameObject root = Build(document.RootElement, null, Path.GetFileNameWithoutExtension(file), members, file);
                // Members are set once the whole tree stands, so that references reach any of its objects.
                foreach (var m in members) SetMembers(m.Key, m.Value, root, file);
                return root;
            }
        }

        static GameObject Build(JsonElement e, Transform parent, string defaultName, List<KeyValuePair<Component, JsonElement>> members, string file)
        {
            var go = new GameObject(e.TryGetProperty("name", out JsonElement v) ? v.GetString() : defaultName, true);
            if (parent != null) go.transform.SetParent(parent, false);
            if (e.TryGetProperty("active", out v)) go.m_Active = v.GetBoolean();
            if (e.TryGetProperty("layer", out v)) go.layer = v.ValueKind == JsonValueKind.String ? LayerMask.NameToLayer(v.GetString()) : v.GetInt32();
            if (e.TryGetProperty("tag", out v)) go.tag = v.GetString();
            if (e.TryGetProperty("position", out v)) go.transform.localPosition = (Vector3)Value(v, typeof(Vector3), null, go, file);
            if (e.TryGetProperty("rotation", out v)) go.transform.localRotation = (Quaternion)Value(v, typeof(Quaternion), null, go, file);
            if (e.TryGetProperty("scale", out v)) go.transform.localScale = (Vector3)Value(v, typeof(Vector3), null, go, file);
            if (e.TryGetProperty("components", out v))
                foreach (JsonElement c in v.EnumerateArray())
                {
                    string typeName = c.GetProperty("type").GetString();
                    Type type = FindType(typeName);
                    if (type == null)
                    {
                        Debug.LogError(file + ": no component type " + typeName + " (on " + go.name + ")");
                        continue;
                    }
                    Component component = typeof(Transform).IsAssignableFrom(type) ? go.transform : go.AddComponentRaw(type);
                    if (c.TryGetProperty("enabled", out JsonElement enabled) && component is Behaviour b) b.m_Enabled = enabled.GetBoolean();
                    if (c.TryGetProperty("fields", out JsonElement fields)) members.Add(new KeyValuePair<Component, JsonElement>(component, fields));
                }
            if (e.TryGetProperty("children", out v))
                foreach (JsonElement child in v.EnumerateArray()) Build(child, go.transform, "GameObject", members, file);
            return go;
        }

        // A component type by full name in any loaded assembly, else by simple name in the assemblies that
        // use the engine.
        static Type FindType(string name)
        {
            if (types.TryGetValue(name, out Type found)) return found;
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly a in assemblies)
                if ((found = a.GetType(name)) != null && typeof(Component).IsAssignableFrom(found)) return types[name] = found;
            foreach (Assembly a in assemblies)
            {
                if (a != typeof(Object).Assembly && !Array.Exists(a.GetReferencedAssemblies(), r => r.Name == typeof(Object).Assembly.GetName().Name)) continue;
                Type[] all;
                try { all = a.GetTypes(); }
                catch (ReflectionTypeLoadException ex) { all = ex.Types; }
                foreach (Type t in all)
                    if (t != null && t.Name == name && typeof(Component).IsAssignableFrom(t)) return types[name] = t;
            }
            return null;
        }

        static void SetMembers(object target, JsonElement fields, GameObject root, string file)
        {
            foreach (JsonProperty p in fields.EnumerateObject())
            {
                FieldInfo field = null;
                PropertyInfo property = null;
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (Type t = target.GetType(); t != null && field == null && property == null; t = t.BaseType)
                {
                    field = t.GetField(p.Name, flags);
                    property = field == null ? t.GetProperty(p.Name, flags) : null;
                    if (property != null && !property.CanWrite) property = null;
                }
                if (field == null && property == null)
                {
                    Debug.LogError(file + ": " + target.GetType().Name + " has no field or settable property " + p.Name);
                    continue;
                }
                if (field != null) field.SetValue(target, Value(p.Value, field.FieldType, field.GetValue(target), root, file));
                else property.SetValue(target, Value(p.Value, property.PropertyType, property.CanRead ? property.GetValue(target) : null, root, file));
            }
        }

        static object Value(JsonElement v, Type t, object current, GameObject root, string file)
        {
            if (v.ValueKind == JsonValueKind.Null) return null;
            if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (t == typeof(bool)) return v.GetBoolean();
            if (t.IsEnum) return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString(), true) : Enum.ToObject(t, v.GetInt64());
            if (t.IsPrimitive) return Convert.ChangeType(v.GetDecimal(), t, CultureInfo.InvariantCulture);
            if (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Color) || t == typeof(Quaternion))
            {
                var f = new List<float>();
                foreach (JsonElement x in v.EnumerateArray()) f.Add(x.GetSingle());
                while (f.Count < 3) f.Add(0f);
                if (t == typeof(Vector2)) return new Vector2(f[0], f[1]);
                if (t == typeof(Vector3)) return new Vector3(f[0], f[1], f[2]);
                if (t == typeof(Color)) return new Color(f[0], f[1], f[2], f.Count > 3 ? f[3] : 1f);
                return Quaternion.Euler(f[0], f[1], f[2]);
            }
            if (t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var items = new List<object>();
                foreach (JsonElement x in v.EnumerateArray()) items.Add(Value(x, element, null, root, file));
                if (!t.IsArray)
                {
                    var list = (IList)Activator.CreateInstance(t);
                    foreach (object item in items) list.Add(item);
                    return list;
                }
                Array array = Array.CreateInstance(element, items.Count);
                for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
                return array;
            }
            if (v.ValueKind == JsonValueKind.Object)
            {
                object value = current ?? SerializedFields.New(t);
                SetMembers(value, v, root, file);
                return value;
            }
            if (typeof(Object).IsAssignableFrom(t))
            {
                string s = v.GetString();
                if (t != typeof(GameObject) && !typeof(Component).IsAssignableFrom(t)) return Resources.Load(s, t);
                if (s.StartsWith("res:")) return Resources.Load(s.Substring(4), t);
                Transform found = s == "" || s == "." ? root.transform : root.transform.Find(s);
                Object target = found == null ? null : t == typeof(GameObject) ? found.gameObject : found.GetComponent(t);
                if (target == null) Debug.LogError(file + ": no " + t.Name + " at " + s);
                return target;
            }
            MethodInfo parse = t.GetMethod("Parse", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
            if (parse != null) return parse.Invoke(null, new object[] { v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText() });
            throw new FormatException(file + ": cannot read a " + t.Name + " from " + v.GetRawText());
        }
    }
}
