/// <summary>
/// Adds a flat 0.2 to the role's toughnessCriticalChance with the true flag. The tip formats it
/// through Extension.T rather than SN.
/// </summary>
public class Skill_S1006025 : Skill 
{
    static public string Name { get { return "防爆面具"; } }
    public override string valueTips
    { get { return $"受到暴击率降低{Extension.T(Extension.P(K("toughnessCriticalChance").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("toughnessCriticalChance", 0.2f, true);
    }
}
