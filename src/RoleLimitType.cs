/// <summary>
/// Things a role can be kept from doing or put into (counted per role, see RoleLimit).
/// </summary>
public enum RoleLimitType
{
    Move,
    Attack,
    Attacking,
    Skill,
    Channel,
    Invincibility,
    Irresistible,
    Suspended,
    Dying
}
