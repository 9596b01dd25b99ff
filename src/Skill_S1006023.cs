/// <summary>
/// Adds a flat 1 to the role's cardChangeCount, ignoring level. The tip shows the raw count.
/// </summary>
public class Skill_S1006023 : Skill 
{
    static public string Name { get { return "小骰子"; } }
    public override string valueTips
    { get { return $"技能随机次数增加{SN(K("cardChangeCount").value)}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("cardChangeCount", 1);
    }
}
