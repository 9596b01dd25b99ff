/// <summary>
/// Level of a mission (saved by name under "SceneLevel").
/// </summary>
public enum SceneLevel
{
    COMMON,
    ELITE,
    BOSS,
    BIGBOSS
}
