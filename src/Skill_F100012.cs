/// <summary>
/// Sets cureRateHP to 0.02 through SetRoleProperty without the third argument, and the tooltip
/// shows it through P(100f).
/// </summary>
[SkillInfo(SkillPartType.Fight, "F100", "F100012", 1)]
public class Skill_F100012 : Skill
{
    public static string Name { get { return "身强体壮"; } }

    public override string valueTips { get { return "每秒回复最大生命值的" + K("cureRateHP").value.P(100f).T(); } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("cureRateHP", 0.02f);
    }
}
