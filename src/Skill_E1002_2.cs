/// <summary>
/// Passive that passes 0.1 attack, with the third argument true, to SetRoleProperty; its tip shows
/// K("attack") as a percentage.
/// </summary>
public class Skill_E1002_2 : Skill
{
    public static string Name {
        get { return "攻击力提升"; }
    }

    public override string valueTips
    {
        get
        {
            return "攻击力增加" + SN(K("attack").value.P());
        }
    }

    protected override void PropertyHandle()
    {
        SetRoleProperty("attack", 0.1f,true);
    }
}
