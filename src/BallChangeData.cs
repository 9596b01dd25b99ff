/// <summary>
/// One change of the player's balls, listed by the battle panel (BattleUIPanel); nothing reads its
/// contents yet.
/// </summary>
public class BallChangeData
{
}
