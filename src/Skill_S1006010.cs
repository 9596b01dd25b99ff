/// <summary>
/// Adds a flat 0.15 to the role's reducesCooldown with the true flag, ignoring level. The tip
/// formats it through Extension.P.
/// </summary>
public class Skill_S1006010 : Skill 
{
    static public string Name { get { return "印度神油"; } }
    public override string valueTips
    { get { return $"技能冷却减少{SN(Extension.P(K("reducesCooldown").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("reducesCooldown", 0.15f, true);
    }
}
