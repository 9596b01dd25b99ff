/// <summary>
/// Adds 0.8 × level to the role's criticalDamage with the true flag. Level 2 gives 1.6, formatted
/// through Extension.P.
/// </summary>
public class Skill_S1006003 : Skill 
{
    static public string Name { get { return "刀片"; } }
    public override string valueTips
    { get { return $"暴击伤害增加{SN(Extension.P(K("criticalDamage").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("criticalDamage", 0.8f * level, true);
    }
}
