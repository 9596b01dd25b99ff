/// <summary>
/// Adds a flat 0.02 to the role's criticalChance with the true flag, ignoring level. The tip
/// formats it through Extension.P.
/// </summary>
public class Skill_S1006002 : Skill 
{
    static public string Name { get { return "蜘蛛戒指"; } }
    public override string valueTips
    { get { return $"暴击率增加{SN(Extension.P(K("criticalChance").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("criticalChance", 0.02f, true);
    }
}
