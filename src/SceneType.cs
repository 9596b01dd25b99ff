/// <summary>
/// Kind of mission scene. Scene.cs writes Battle for BATTLE; both names are the same value.
/// </summary>
public enum SceneType
{
    FARM,
    BATTLE,
    Battle = BATTLE
}
