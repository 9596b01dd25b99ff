/// <summary>
/// Adds a flat 0.15 to the role's criticalChancePet, ignoring level. The tip formats it through
/// Extension.P.
/// </summary>
public class Skill_S1200003 : Skill
{
    public static string Name { get { return "皮鞭"; } }
    public override string valueTips
    { get { return $"宠物暴击率增加{SN(Extension.P(K("criticalChancePet").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("criticalChancePet", 0.15f);
    }
}
