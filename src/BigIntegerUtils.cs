using System;
using System.Collections.Generic;
using System.Numerics;

/// <summary>
/// BigInteger arithmetic with floats (hp, attack and exp grow past what a float or long holds)
/// and the short display text of big numbers.
/// </summary>
public static class BigIntegerUtils
{
    /// <summary>
    /// Unit marks for every three digits: "", K, M, B, T, then aa, ab, ... zz.
    /// </summary>
    static List<string> markings;

    public static void InitScientificCountingMarking()
    {
        markings = new List<string> { "", "K", "M", "B", "T" };
        for (char a = 'a'; a <= 'z'; a++)
        {
            for (char b = 'a'; b <= 'z'; b++)
            {
                markings.Add(a.ToString() + b);
            }
        }
    }

    /// <summary>
    /// Short text: up to 9999 as written, above that three significant digits and a unit mark,
    /// e.g. 12345 gives "12.3K" and 1234567 gives "1.23M".
    /// </summary>
    public static string Counting(BigInteger v)
    {
        if (markings == null) InitScientificCountingMarking();
        string digits = BigInteger.Abs(v).ToString();
        if (digits.Length <= 4) return v.ToString();
        int group = (digits.Length - 1) / 3;
        int lead = digits.Length - group * 3;
        string text = digits.Substring(0, lead);
        string fraction = digits.Substring(lead, 3 - lead).TrimEnd('0');
        if (fraction.Length > 0) text += "." + fraction;
        text += group < markings.Count ? markings[group] : "e" + group * 3;
        return v.Sign < 0 ? "-" + text : text;
    }

    /// <summary>
    /// a / b as a float, for values of any size; 0 when b is 0.
    /// </summary>
    public static float Ratio(BigInteger a, BigInteger b)
    {
        if (a.IsZero || b.IsZero) return 0;
        return (float)(a.Sign * b.Sign * Math.Exp(BigInteger.Log(BigInteger.Abs(a)) - BigInteger.Log(BigInteger.Abs(b))));
    }

    /// <summary>
    /// v * f, truncated to a whole number.
    /// </summary>
    public static BigInteger Multiply(BigInteger v, float f)
    {
        return Multiply(v, (double)f);
    }

    static BigInteger Multiply(BigInteger v, double f)
    {
        if (Math.Abs(f) < 1e12)
        {
            return v * new BigInteger(Math.Round(f * 1000000)) / 1000000;
        }
        int e = (int)Math.Floor(Math.Log10(Math.Abs(f))) - 15;
        return v * new BigInteger(f / Math.Pow(10, e)) * BigInteger.Pow(10, e);
    }

    /// <summary>
    /// Exponential growth by level: baseValue * (1 + growth) ^ level.
    /// </summary>
    public static BigInteger Exponential(int level, BigInteger baseValue, float growth)
    {
        double log10 = level * Math.Log10(1 + (double)growth);
        if (log10 < 300)
        {
            return Multiply(baseValue, Math.Pow(10, log10));
        }
        int e = (int)Math.Floor(log10) - 15;
        return baseValue * new BigInteger(Math.Pow(10, log10 - e)) * BigInteger.Pow(10, e);
    }
}
