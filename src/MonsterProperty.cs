/// <summary>
/// Monster stats; MonsterModel fills them from the monster config.
/// </summary>
public class MonsterProperty : Property
{
}
