/// <summary>
/// Adds a flat 0.15 to the role's attackPet, ignoring level. The tip formats it through
/// Extension.P.
/// </summary>
public class Skill_S1200007 : Skill
{
    public static string Name { get { return "扩音器"; } }
    public override string valueTips
    { get { return $"宠物攻击力增加{SN(Extension.P(K("attackPet").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("attackPet", 0.15f);
    }
}
