/// <summary>
/// Sets dodge to 0.7 through SetRoleProperty, and the tooltip shows it through P(100f) and T().
/// </summary>
[SkillInfo(SkillPartType.Fight, "F100", "F100015", 1)]
public class Skill_F100015 : Skill
{
    public static string Name { get { return "飘忽不定"; } }

    public override string valueTips { get { return "获得" + K("dodge").value.P(100f).T() + "闪避"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("dodge", 0.7f);
    }
}
