/// <summary>
/// Adds 50 × level to the role's defense, so level 3 gives 150. The tip shows the raw value.
/// </summary>
public class Skill_S1006007 : Skill 
{
    static public string Name { get { return "大铁皮"; } }
    public override string valueTips
    { get { return $"防御力增加{SN(K("defense").value)}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("defense", 50 * level);
    }
}
