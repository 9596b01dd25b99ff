/// <summary>
/// Adds 0.25 × level to the role's attack, passing the true flag. Level 2 gives 0.5, which the tip
/// formats through Extension.P.
/// </summary>
public class Skill_S1006000 : Skill 
{
    static public string Name { get { return "小锤子"; } }
    public override string valueTips
    { get { return $"攻击力增加{SN(Extension.P(K("attack").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("attack", 0.25f * level, true);
    }
}
