/// <summary>
/// One record of Config/Item.
/// </summary>
public class ItemData
{
    public string id;
    public string name;
    public int grade;
}
