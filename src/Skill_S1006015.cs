/// <summary>
/// Adds a flat 0.02 to the role's cureRateHP without the true flag, ignoring level. The tip formats
/// it through Extension.P.
/// </summary>
public class Skill_S1006015 : Skill 
{
    static public string Name { get { return "大血瓶"; } }
    public override string valueTips
    { get { return $"每秒回复最大生命值的{SN(Extension.P(K("cureRateHP").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("cureRateHP", 0.02f);
    }
}
