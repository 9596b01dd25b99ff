/// <summary>
/// Monster movement (move type 1, 2, 3 in the monster table); NONE, the default, does not move.
/// </summary>
public enum MonsterMoveType
{
    NONE,
    HORIZONTAL,
    VERTICAL,
    HORIZONTALVERTICAL
}
