using System.Collections.Generic;
using System.Linq;
using System.Numerics;

/// <summary>
/// Rewards of a finished mission: gold (paid after the post-war panel) and items by id (1001/1002
/// equip materials, 1101-1104 pet fragments). code is "gold&amp;id,count;id,count".
/// </summary>
public class SpoilsData
{
    public BigInteger gold;
    public Dictionary<string, BigInteger> itemsList = new Dictionary<string, BigInteger>();

    public string code
    {
        get { return gold + "&" + string.Join(";", itemsList.Select(item => item.Key + "," + item.Value)); }
    }
}
