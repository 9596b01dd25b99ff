/// <summary>
/// Gives the role a flat 3000 fireResistance, and its tooltip uses only T(), with no P(100f).
/// </summary>
[SkillInfo(SkillPartType.Fight, "F100", "F100017", 1)]
public class Skill_F100017 : Skill
{
    public static string Name { get { return "火焰抗性"; } }

    public override string valueTips { get { return "获得" + K("fireResistance").value.T() + "火焰抗性"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("fireResistance", 3000);
    }
}
