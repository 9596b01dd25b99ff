/// <summary>
/// What a rest (or the recovery after a battle) gave: hp, mp and pet mp as shares of the maximum,
/// and talent points.
/// </summary>
public class RestData
{
    public float hp;
    public float mp;
    public float petMp;
    public int talent;
}
