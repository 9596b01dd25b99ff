/// <summary>
/// Adds a flat 15 to the role's exerciseSceneSurplusTime, ignoring level. The tip shows the raw
/// value followed by a seconds unit.
/// </summary>
public class Skill_S1006018  : Skill 
{
    static public string Name { get { return "大闹钟"; } }
    public override string valueTips
    { get { return $"练功房时间增加{SN(K("exerciseSceneSurplusTime").value)}秒"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("exerciseSceneSurplusTime", 15);
    }
}
