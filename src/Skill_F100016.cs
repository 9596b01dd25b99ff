/// <summary>
/// Gives the role a flat 3000 physicalResistance, and its tooltip uses only T(), with no P(100f).
/// </summary>
[SkillInfo(SkillPartType.Fight, "F100", "F100016", 1)]
public class Skill_F100016 : Skill
{
    public static string Name { get { return "物理抗性"; } }

    public override string valueTips { get { return "获得" + K("physicalResistance").value.T() + "物理抗性"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("physicalResistance", 3000);
    }
}
