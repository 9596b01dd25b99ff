using System;

public static class NumberUtils
{
    /// <summary>
    /// New unique id: 32 hex digits, no separators (ids are joined with ',' ';' and '&' in saves).
    /// </summary>
    public static string GetGuid()
    {
        return Guid.NewGuid().ToString("N");
    }

    /// <summary>
    /// New unique id of 16 hex digits (the account key).
    /// </summary>
    public static string GuidTo16String()
    {
        return BitConverter.ToUInt64(Guid.NewGuid().ToByteArray(), 0).ToString("x16");
    }

    /// <summary>
    /// Every whole number from min to max (both included), in random order.
    /// </summary>
    public static int[] GetIndexRandomNum(int min, int max)
    {
        int[] values = new int[Math.Max(0, max - min + 1)];
        for (int i = 0; i < values.Length; i++)
        {
            values[i] = min + i;
        }
        for (int i = values.Length - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i + 1);
            int v = values[i];
            values[i] = values[j];
            values[j] = v;
        }
        return values;
    }
}
