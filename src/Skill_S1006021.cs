/// <summary>
/// Adds a flat 2 to the role's exerciseSceneAddMonsterCount, ignoring level. The tip shows the raw
/// value, not a percentage.
/// </summary>
public class Skill_S1006021 : Skill 
{
    static public string Name { get { return "怪物吸引器"; } }
    public override string valueTips
    { get { return $"练功房出现数量增加{SN(K("exerciseSceneAddMonsterCount").value)}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("exerciseSceneAddMonsterCount", 2);
    }
}
