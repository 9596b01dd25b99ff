/// <summary>
/// Adds a flat 50 to the role's exerciseSceneMaxMonsterCount, ignoring level. The tip shows the raw
/// value, not a percentage.
/// </summary>
public class Skill_S1006019 : Skill 
{
    static public string Name { get { return "练功房扩容器"; } }
    public override string valueTips
    { get { return $"练功房怪物上限增加{SN(K("exerciseSceneMaxMonsterCount").value)}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("exerciseSceneMaxMonsterCount", 50);
    }
}
