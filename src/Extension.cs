using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using UnityEngine;

/// <summary>
/// Text, number and Unity helpers used as extension methods (`using static Extension;`).
/// Tip text: L looks up localised text, P turns a ratio into a percentage, T highlights a value,
/// SN writes a value as plain number text, N marks a skill name and U colours an upgrade tip.
/// </summary>
public static class Extension
{
    /// <summary>
    /// Localised text for the key, with {0}, {1}, ... replaced by the arguments.
    /// </summary>
    public static string L(this string key, params object[] args)
    {
        string[] values = new string[args.Length];
        for (int i = 0; i < args.Length; i++)
        {
            values[i] = args[i] is float f ? Number(f) : (args[i] == null ? "" : args[i].ToString());
        }
        return LanguageManager.T(LanguageManager.E(key), values);
    }

    /// <summary>
    /// Percentage text: 0.2 gives "20%" (the value is multiplied by m).
    /// </summary>
    public static string P(this float v, float m = 100)
    {
        return Number(v * m) + "%";
    }

    /// <summary>
    /// Highlighted value for tooltips; numbers keep at most two decimals.
    /// </summary>
    public static string T(this float v)
    {
        return T(Number(v));
    }

    public static string T(this int v)
    {
        return T(v.ToString());
    }

    public static string T(this string v)
    {
        return "<color=#F8DC00>" + v + "</color>";
    }

    public static string T(object v)
    {
        return v is float f ? T(f) : T(v == null ? "" : v.ToString());
    }

    /// <summary>
    /// Plain number text (at most two decimals) for localised tips; text passes unchanged.
    /// </summary>
    public static string SN(this float v)
    {
        return Number(v);
    }

    public static string SN(this object v)
    {
        return v is float f ? Number(f) : (v == null ? "" : v.ToString());
    }

    /// <summary>
    /// Marks a skill name inside a tip.
    /// </summary>
    public static string N(this string name)
    {
        return "【" + name + "】";
    }

    /// <summary>
    /// Colours a whole upgrade tip.
    /// </summary>
    public static string U(this string tip)
    {
        return "<color=#67F82E>" + tip + "</color>";
    }

    /// <summary>
    /// Random roll: true with probability chance (0 never, 1 always).
    /// </summary>
    public static bool R(this float chance)
    {
        return UnityEngine.Random.Range(0f, 1f) < chance;
    }

    public static BigInteger M(this BigInteger v, float f)
    {
        return BigIntegerUtils.Multiply(v, f);
    }

    public static BigInteger Multiply(this BigInteger v, float f)
    {
        return BigIntegerUtils.Multiply(v, f);
    }

    public static string Counting(this BigInteger v)
    {
        return BigIntegerUtils.Counting(v);
    }

    public static string Counting(this string v)
    {
        return BigIntegerUtils.Counting(BigInteger.Parse(v));
    }

    public static float Ratio(this BigInteger a, BigInteger b)
    {
        return BigIntegerUtils.Ratio(a, b);
    }

    public static float Linear(this int x, float min, float max, int maxX)
    {
        return TweenMath.Linear(x, min, max, maxX);
    }

    public static SkillData GetSkillData(this string id)
    {
        return SkillManager.GetSkillData(id);
    }

    public static Skill CreateSkill(this string id, int level = 1)
    {
        return SkillManager.CreateSkill(id, level);
    }

    /// <summary>
    /// Replaces the list's content with the values in order.
    /// </summary>
    public static void Adds<T>(this List<T> list, params T[] values)
    {
        list.Clear();
        list.AddRange(values);
    }

    /// <summary>
    /// Random local point in the bottom third of the rect.
    /// </summary>
    public static UnityEngine.Vector3 RandomBottom(RectTransform rect)
    {
        Rect r = rect.rect;
        return new UnityEngine.Vector3(UnityEngine.Random.Range(r.xMin, r.xMax), UnityEngine.Random.Range(r.yMin, r.yMin + r.height / 3), 0);
    }

    /// <summary>
    /// Destroys every child.
    /// </summary>
    public static void RemoveAll(this Transform t)
    {
        List<GameObject> children = new List<GameObject>();
        foreach (Transform child in t)
        {
            children.Add(child.gameObject);
        }
        foreach (GameObject child in children)
        {
            Object.Destroy(child);
        }
    }

    public static void RemoveAll(this GameObject go)
    {
        go.transform.RemoveAll();
    }

    public static void SizeDeltaX(this RectTransform rect, float x)
    {
        rect.sizeDelta = new UnityEngine.Vector2(x, rect.sizeDelta.y);
    }

    public static void AnchoredPositionY(this RectTransform rect, float y)
    {
        rect.anchoredPosition = new UnityEngine.Vector2(rect.anchoredPosition.x, y);
    }

    static string Number(float v)
    {
        return v.ToString("0.##", CultureInfo.InvariantCulture);
    }
}

namespace LanlaVan.Utils
{
    /// <summary>
    /// Old home of the helpers; only the static R is reached through it (no extension methods
    /// here, or calls on values would be ambiguous with the global Extension).
    /// </summary>
    public static class Extension
    {
        public static bool R(float chance)
        {
            return global::Extension.R(chance);
        }
    }
}
