/// <summary>
/// Adds a flat 2 to the role's cardChangeCount, ignoring level. The tip shows the raw count.
/// </summary>
public class Skill_S1006024 : Skill 
{
    static public string Name { get { return "大骰子"; } }
    public override string valueTips
    { get { return $"技能随机次数增加{SN(K("cardChangeCount").value)}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("cardChangeCount", 2);
    }
}
