/// <summary>
/// 致命一击
/// </summary>
[SkillInfo(SkillPartType.Fight, "F100", "F100002", 1)]
public class Skill_F100002 : Skill
{
    public static string Name { get { return "致命一击"; } }

    /// <summary>
    /// The tooltip shows both K values, each passed through P(100f) and then T().
    /// </summary>
    public override string valueTips { get { return "暴击率提高" + K("criticalChance").value.P(100f).T() + "，暴击伤害提高" + K("criticalDamage").value.P(100f).T(); } }

    protected override void PropertyHandle()
    {
        // Both stats are set with the third argument true, which the flat defense and resistance
        // skills leave out.
        SetRoleProperty("criticalChance", 0.2f, true);
        SetRoleProperty("criticalDamage", 2f, true);
    }
}
