/// <summary>
/// Adds 50 × level to the role's defensePet, so level 2 gives 100. The tip shows the raw value.
/// </summary>
public class Skill_S1200005: Skill
{
    public static string Name { get { return "荣誉盾牌"; } }
    public override string valueTips
    { get { return $"宠物防御力增加{SN(K("defensePet").value)}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("defensePet", 50 * level);
    }
}
