/// <summary>
/// Marks what takes RoleLimitType limits (Role, Body: AddLimit, HasLimit, RemoveLimit).
/// </summary>
public interface ILimit
{
}
