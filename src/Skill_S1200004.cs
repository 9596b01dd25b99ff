/// <summary>
/// Adds a flat 0.15 to the role's attackSpeedPet, ignoring level. The tip formats it through
/// Extension.P.
/// </summary>
public class Skill_S1200004 : Skill
{
    public static string Name { get { return "兴奋剂"; } }
    public override string valueTips
    { get { return $"宠物攻击速度增加{SN(Extension.P(K("attackSpeedPet").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("attackSpeedPet", 0.15f);
    }
}
