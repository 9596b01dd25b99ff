/// <summary>
/// Monster category; COMMON through BOSS take the values 0 to 3.
/// </summary>
public enum MonsterType
{
    COMMON,
    RARE,
    ELITE,
    BOSS
}
