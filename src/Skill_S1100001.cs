/// <summary>
/// Adds 0.35 × level to the role's fireAttack without the true flag. Level 2 gives 0.7, formatted
/// through Extension.P in the tip.
/// </summary>
public class Skill_S1100001 : Skill 
{
    static public string Name { get { return "火柴棒"; } }
    public override string valueTips { get 
        { 
            return $"{hurtElement.E}伤害提高{SN(Extension.P(K("fireAttack").value, 100f))}"; 
        } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("fireAttack", 0.35f * level);
    }
}
