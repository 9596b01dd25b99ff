/*
 * Adds damage to a per-id total in a static dictionary. On every call it rebuilds the whole panel
 * text as one "id   total" line per entry, so each call costs time in proportion to the number of
 * ids.
 */
using System.Collections.Generic;
using System.Numerics;

public class DpsManager
{
    public static Dictionary<string, BigInteger> dps = new Dictionary<string, BigInteger>();

    public static void Dps(string id, BigInteger value)
    {
        if (!dps.ContainsKey(id))
        {
            dps.Add(id, value);
        }
        else
        {
            dps[id] += value;
        }

        string t = "";

        foreach (KeyValuePair<string, BigInteger> pair in dps)
        {
            t += pair.Key + "   " + dps[pair.Key] + "\n";
        }

        MonoSingleton<UIManager>.Instance.dpsPanel.text.text = t;
    }
}
