/// <summary>
/// Passive that passes level*2+1 for cureMP to SetRoleProperty, e.g. 7 at level 3, and shows the
/// value unformatted.
/// </summary>
public class Skill_E1002_1 : Skill
{
    public static string Name {
        get { return "信仰"; }
    }

    public override string valueTips
    {
        get
        {
            return "每秒魔法回复增加" + SN(K("cureMP").value);
        }
    }

    protected override void PropertyHandle()
    {
        SetRoleProperty("cureMP", level * 2 + 1);
    }
}
