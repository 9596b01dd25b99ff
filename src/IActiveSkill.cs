/// <summary>
/// Marks a skill the player uses actively.
/// </summary>
public interface IActiveSkill
{
}
