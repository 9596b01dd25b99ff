/// <summary>
/// 防御
/// </summary>
[SkillInfo(SkillPartType.Boss, "b2002", "b2002_5", 3, "b2002_5_2")]
public class Skill_M120027 : Skill
{
    /// <summary>
    /// Adds a flat 1000 defense, which M120023 grants on entering Body2.
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("defense", 1000);
    }
}
