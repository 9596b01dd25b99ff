/// <summary>
/// Adds a flat 0.01 to the role's cureRateHPPet, ignoring level. The tip formats it through
/// Extension.P.
/// </summary>
public class Skill_S1200009 : Skill 
{
    public static string Name { get { return "杠铃"; } }
    public override string valueTips
    { get { return $"宠物每秒回复最大生命值的{SN(Extension.P(K("cureRateHPPet").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("cureRateHPPet", 0.01f);
    }
}
