/// <summary>
/// Passive that passes 0.2 for iceAttack to SetRoleProperty and shows K("iceAttack") as a
/// percentage in its tip.
/// </summary>
public class Skill_E1001_2 : Skill
{
    public static string Name {
        get { return "冰攻击"; }
    }

    public override string valueTips
    {
        get
        {
            return "冰霜攻击增加" + SN(K("iceAttack").value.P());
        }
    }

    protected override void PropertyHandle()
    {
        SetRoleProperty("iceAttack", 0.2f);
    }
}
