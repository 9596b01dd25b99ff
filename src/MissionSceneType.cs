/// <summary>
/// Old name of the mission scene kinds, compared with MissionManager.sceneType: a Common scene is
/// the ordinary battle mission, the one that carries the mission's monster skills.
/// </summary>
public static class MissionSceneType
{
    public const SceneType Common = SceneType.BATTLE;
}
