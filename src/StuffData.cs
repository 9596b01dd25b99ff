/// <summary>
/// Materials for forging or from salvaging an equip: stuff3 (item 1002), stuff4 (item 1001) and gold.
/// </summary>
public class StuffData
{
    public int stuff3;
    public int stuff4;
    public int gold;
}
