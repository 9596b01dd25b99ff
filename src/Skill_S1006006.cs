/// <summary>
/// Adds 0.35 × level to the role's attack with the true flag. Level 2 gives 0.7, formatted through
/// Extension.P.
/// </summary>
public class Skill_S1006006 : Skill 
{
    static public string Name { get { return "大锤子"; } }
    public override string valueTips
    { get { return $"攻击力增加{SN(Extension.P(K("attack").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("attack", 0.35f * level, true);
    }
}
