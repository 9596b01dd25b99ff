/// <summary>
/// Adds a flat 10 to the role's cureMP, ignoring level. The tip shows the raw per-second value.
/// </summary>
public class Skill_S1006014 : Skill 
{
    static public string Name { get { return "大蓝瓶"; } }
    public override string valueTips
    { get { return $"每秒回复魔法值{SN(K("cureMP").value)}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("cureMP", 10);
    }
}
