/// <summary>
/// Passive that passes 0.2 for thunderAttack to SetRoleProperty and shows K("thunderAttack") as a
/// percentage in its tip.
/// </summary>
public class Skill_E1001_3 : Skill
{
    public static string Name {
        get { return "雷攻击"; }
    }

    public override string valueTips
    {
        get
        {
            return "闪电攻击增加" + SN(K("thunderAttack").value.P());
        }
    }

    protected override void PropertyHandle()
    {
        SetRoleProperty("thunderAttack", 0.2f);
    }
}
