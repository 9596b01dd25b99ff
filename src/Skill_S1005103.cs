/// <summary>
/// Adds 1 to the role's cardShowCount property, whatever the level. The tip describes one extra
/// skill drop.
/// </summary>
public class Skill_S1005103 : Skill
{
    static public string Name { get { return "小袋子"; } }
    public override string valueTips
    { get { return $"普通战斗结束额外掉落一个技能"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("cardShowCount", 1);
    }
}
