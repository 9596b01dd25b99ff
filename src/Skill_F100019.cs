/// <summary>
/// Gives the role a flat 3000 thunderResistance, and its tooltip uses only T(), with no P(100f).
/// </summary>
[SkillInfo(SkillPartType.Fight, "F100", "F100019", 1)]
public class Skill_F100019 : Skill
{
    public static string Name { get { return "闪电抗性"; } }

    public override string valueTips { get { return "获得" + K("thunderResistance").value.T() + "闪电抗性"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("thunderResistance", 3000);
    }
}
