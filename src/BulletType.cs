/// <summary>
/// Names two bullet kinds, TRACK and RAY, as the enum's values.
/// </summary>
public enum BulletType
{
    TRACK,
    RAY
}
