/// <summary>
/// Gives the role a flat 3000 iceResistance, and its tooltip uses only T(), with no P(100f).
/// </summary>
[SkillInfo(SkillPartType.Fight, "F100", "F100018", 1)]
public class Skill_F100018 : Skill
{
    public static string Name { get { return "冰霜抗性"; } }

    public override string valueTips { get { return "获得" + K("iceResistance").value.T() + "冰霜抗性"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("iceResistance", 3000);
    }
}
