/// <summary>
/// Adds 1 × level to the role's criticalDamage with the true flag. Level 3 gives 3, formatted
/// through Extension.P.
/// </summary>
public class Skill_S1006009 : Skill 
{
    static public string Name { get { return "锋利的刀片"; } }
    public override string valueTips
    { get { return $"暴击伤害增加{SN(Extension.P(K("criticalDamage").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("criticalDamage", 1f * level, true);
    }
}
