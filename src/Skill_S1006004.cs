/// <summary>
/// Adds a flat 0.1 to the role's reducesCooldown with the true flag, ignoring level. The tip
/// formats it through Extension.P.
/// </summary>
public class Skill_S1006004 : Skill 
{
    static public string Name { get { return "沙漏"; } }
    public override string valueTips
    { get { return $"技能冷却减少{SN(Extension.P(K("reducesCooldown").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("reducesCooldown", 0.1f, true);
    }
}
