/// <summary>
/// Holds the movement pattern parsed from a monster's XML move type.
/// </summary>
public class MonsterMoveData{
	public MonsterMoveType type;
}
