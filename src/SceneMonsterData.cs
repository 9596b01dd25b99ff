/// <summary>
/// The monster ids one scene type draws from (Config/SceneMonster, filled by MonsterManager.Init):
/// each group is a comma-separated attribute, and an empty group other than "common" stays null.
/// </summary>
public class SceneMonsterData
{
    public string[] common;
    public string[] attacker;
    public string[] elite;
    public string[] rare;
    public string[] boss;
}
