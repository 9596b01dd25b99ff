/// <summary>
/// What stands on a prize spot; NULL is a free spot.
/// </summary>
public enum PrizeType
{
    NULL,
    MONSTER,
    STAR
}
