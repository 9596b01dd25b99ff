/// <summary>
/// Adds 0.35 × level to the role's iceAttack without the true flag. Level 2 gives 0.7, formatted
/// through Extension.P.
/// </summary>
public class Skill_S1100002 : Skill 
{
    static public string Name { get { return "冰块"; } }
    public override string valueTips
    { get { return $"{hurtElement.E}伤害提高{SN(Extension.P(K("iceAttack").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("iceAttack", 0.35f * level);
    }
}
