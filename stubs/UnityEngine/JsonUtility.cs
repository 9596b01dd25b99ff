// Stand-in for the Unity engine (UnityEngine.JsonUtility): the engine is not rebuilt; this plain stand-in lets the game's code run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    // Unity's rules: the fields Unity serializes (public or [SerializeField]; see SerializedFields), nested
    // [Serializable] classes, arrays and List<T>, enums as numbers; no properties, no dictionaries.
    public static class JsonUtility
    {
        const int MaxDepth = 10;

        public static string ToJson(object obj) { return ToJson(obj, false); }
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            var stream = new MemoryStream();
            using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = prettyPrint, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                WriteObject(writer, obj, 0);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return null;
            object obj = SerializedFields.New(type);
            FromJsonOverwrite(json, obj);
            return obj;
        }

        // Fields missing from the JSON keep their values.
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
                ReadObject(doc.RootElement, objectToOverwrite);
        }

        static void WriteObject(Utf8JsonWriter writer, object obj, int depth)
        {
            writer.WriteStartObject();
            foreach (FieldInfo f in SerializedFields.Fields(obj.GetType()))
            {
                if (depth >= MaxDepth && !f.FieldType.IsPrimitive && f.FieldType != typeof(string) && !f.FieldType.IsEnum) continue;
                writer.WritePropertyName(f.Name);
                WriteValue(writer, f.GetValue(obj), f.FieldType, depth + 1);
            }
            writer.WriteEndObject();
        }

        static void WriteValue(Utf8JsonWriter writer, object value, Type type, int depth)
        {
            if (type == typeof(string)) writer.WriteStringValue((string)value ?? "");
            else if (type == typeof(bool)) writer.WriteBooleanValue((bool)value);
            else if (type == typeof(float)) writer.WriteNumberValue((float)value);
            else if (type == typeof(double)) writer.WriteNumberValue((double)value);
            else if (type == typeof(char)) writer.WriteNumberValue((char)value);
            else if (type == typeof(ulong)) writer.WriteNumberValue((ulong)value);
            else if (type.IsPrimitive || type.IsEnum) writer.WriteNumberValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
            else if (typeof(Object).IsAssignableFrom(type))
            {
                writer.WriteStartObject();
                writer.WriteNumber("instanceID", value is Object o && o ? o.GetInstanceID() : 0);
                writer.WriteEndObject();
            }
            else if (type.IsArray || typeof(IList).IsAssignableFrom(type))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                writer.WriteStartArray();
                if (value != null)
                    foreach (object item in (IList)value) WriteValue(writer, item, element, depth);
                writer.WriteEndArray();
            }
            else WriteObject(writer, value ?? SerializedFields.New(type), depth);
        }

        static void ReadObject(JsonElement json, object obj)
        {
            if (json.ValueKind != JsonValueKind.Object) return;
            foreach (FieldInfo f in SerializedFields.Fields(obj.GetType()))
                if (json.TryGetProperty(f.Name, out JsonElement value))
                    f.SetValue(obj, ReadValue(value, f.FieldType, f.GetValue(obj)));
        }

        static object ReadValue(JsonElement json, Type type, object current)
        {
            if (type == typeof(string)) return json.ValueKind == JsonValueKind.String ? json.GetString() : json.ValueKind == JsonValueKind.Null ? null : json.GetRawText();
            if (type == typeof(bool)) return json.ValueKind == JsonValueKind.True;
            if (type.IsEnum) return Enum.ToObject(type, json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : json.GetInt64());
            if (type.IsPrimitive)
            {
                if (json.ValueKind == JsonValueKind.String) return Convert.ChangeType(json.GetString(), type, CultureInfo.InvariantCulture);
                if (type == typeof(float) || type == typeof(double)) return Convert.ChangeType(json.GetDouble(), type, CultureInfo.InvariantCulture);
                if (type == typeof(ulong)) return json.GetUInt64();
                if (type == typeof(char)) return (char)json.GetInt32();
                return Convert.ChangeType(json.TryGetInt64(out long l) ? l : (long)json.GetDouble(), type, CultureInfo.InvariantCulture);
            }
            if (typeof(Object).IsAssignableFrom(type)) return current;
            if (type.IsArray || typeof(IList).IsAssignableFrom(type))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var items = new List<object>();
                if (json.ValueKind == JsonValueKind.Array)
                    foreach (JsonElement item in json.EnumerateArray()) items.Add(ReadValue(item, element, null));
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(element, items.Count);
                    for (int i = 0; i < items.Count; i++) array.SetValue(items[i], i);
                    return array;
                }
                var list = (IList)Activator.CreateInstance(type);
                foreach (object item in items) list.Add(item);
                return list;
            }
            object obj = current ?? SerializedFields.New(type);
            ReadObject(json, obj);
            return obj;
        }
    }
}
