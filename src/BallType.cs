/// <summary>
/// Ball and bullet prefab paths (ProjectileFactory urls), beside the skill balls that
/// SkillManager preloads from Stage/Missile/Ball.
/// </summary>
public static class BallType
{
    public const string BALL = "Stage/Missile/Ball/BallPreb";
    public const string SKILL2001 = "Stage/Missile/Ball/Skill2001BallPreb";
    public const string SKILL2002 = "Stage/Missile/Ball/Skill2002BallPreb";
    public const string SKILL2006 = "Stage/Missile/Ball/Skill2006BallPreb";
    public const string SKILL2007 = "Stage/Missile/Ball/Skill2007BallPreb";
    public const string SKILL3001 = "Stage/Missile/Ball/Skill3001BallPreb";
    public const string SKILL3002 = "Stage/Missile/Ball/Skill3002BallPreb";
    public const string SKILL3003 = "Stage/Missile/Ball/Skill3003BallPreb";
    public const string TRACK_BULLET = "Stage/Missile/Bullet/TrackBulletPreb";
    public const string RAY_BULLET = "Stage/Missile/Bullet/RayBulletPreb";
}
