/// <summary>
/// The buff a projectile type carries (BallData.buffData); nothing reads its contents yet.
/// </summary>
public class BuffData
{
}
