/// <summary>
/// Passive that passes 0.2 for fireAttack to SetRoleProperty and shows K("fireAttack") as a
/// percentage in its tip.
/// </summary>
public class Skill_E1001_1 : Skill
{
    public static string Name {
        get { return "火攻击"; }
    }

    public override string valueTips
    {
        get
        {
            return "火焰攻击增加" + SN(K("fireAttack").value.P());
        }
    }

    protected override void PropertyHandle()
    {
        SetRoleProperty("fireAttack", 0.2f);
    }
}
