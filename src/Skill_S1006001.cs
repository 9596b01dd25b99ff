/// <summary>
/// Adds a flat 30 to the role's defense, ignoring level. The tip shows the raw value.
/// </summary>
public class Skill_S1006001 : Skill 
{
    static public string Name { get { return "小铁皮"; } }
    public override string valueTips
    { get { return $"防御力增加{SN(K("defense").value)}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("defense", 30f);
    }
}
