/// <summary>
/// Marks what levels up by experience (Role, DeviceRole: level, exp, needExp, AddExp).
/// </summary>
public interface IExperience
{
}
