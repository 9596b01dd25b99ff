using System.Collections.Generic;

public static class ListUtils
{
    /// <summary>
    /// A new list with the same items in random order.
    /// </summary>
    public static List<T> RandomSort<T>(List<T> list)
    {
        List<T> result = new List<T>(list);
        for (int i = result.Count - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i + 1);
            T v = result[i];
            result[i] = result[j];
            result[j] = v;
        }
        return result;
    }
}
