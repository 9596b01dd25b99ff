using UnityEngine;

/// <summary>
/// One item of the map shop (ShopManager), saved as json. type is "skill" (code is a SkillVO
/// code), "pet" (code is a PetVO json) or "equip" (code is the equip code); sell marks it bought.
/// </summary>
[System.Serializable]
public class ShopVO
{
    public string id = "";
    public int level = 1;
    public string type = "";
    public string code = "";
    public int gold;
    public bool sell;

    public static string Parse(ShopVO value)
    {
        return JsonUtility.ToJson(value);
    }

    public static ShopVO Parse(string value)
    {
        return JsonUtility.FromJson<ShopVO>(value);
    }
}
