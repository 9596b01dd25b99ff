/// <summary>
/// Adds a flat 0.1 to the role's reducesMPConsume with the true flag, ignoring level. The tip
/// formats it through Extension.P.
/// </summary>
public class Skill_S1006005 : Skill 
{
    static public string Name { get { return "节能器"; } }
    public override string valueTips
    { get { return $"技能消耗减少{SN(Extension.P(K("reducesMPConsume").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("reducesMPConsume", 0.1f, true);
    }
}
