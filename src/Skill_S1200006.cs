/// <summary>
/// Adds a flat 0.15 to the role's dodgePet, ignoring level. The tip formats it through Extension.P.
/// </summary>
public class Skill_S1200006 : Skill 
{
    public static string Name { get { return "胡萝卜"; } }
    public override string valueTips
    { get { return $"宠物闪避增加{SN(Extension.P(K("dodgePet").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("dodgePet", 0.15f);
    }
}
