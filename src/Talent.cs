/// <summary>
/// A talent: an L skill learned with talent points, up to maxLevel.
/// </summary>
public class Talent
{
    public string id;
    public int maxLevel;
}
