/// <summary>
/// The map shop's items as ShopVO json strings (ShopManager.code, saved as "ShopItemCode").
/// </summary>
[System.Serializable]
public class ShopsVO
{
    public string[] list;
}
