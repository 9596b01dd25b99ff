/// <summary>
/// Gives the boss 1000 each of physical, ice, fire and thunder resistance. M120025 adds it when
/// Body3 appears.
/// </summary>
[SkillInfo(SkillPartType.Boss, "b2002", "b2002_5", 4, "b2002_5_3")]
public class Skill_M120028 : Skill
{
    protected override void PropertyHandle()
    {
        SetRoleProperty("physicalResistance", 1000);
        SetRoleProperty("iceResistance", 1000);
        SetRoleProperty("fireResistance", 1000);
        SetRoleProperty("thunderResistance", 1000);
    }
}
