/// <summary>
/// Adds level × 1000 defense through SetRoleProperty, so level 2 gives 2000.
/// </summary>
[SkillInfo(SkillPartType.Fight, "F100", "F100005", 1)]
public class Skill_F100005 : Skill
{
    public static string Name { get { return "钢铁身躯"; } }

    public override string valueTips { get { return "防御力提高" + K("defense").value.T(); } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("defense", level * 1000);
    }
}
