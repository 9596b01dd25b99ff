/// <summary>
/// Adds 0.15 × level to the role's maxHPPet, so level 2 gives 0.3, formatted through Extension.P.
/// </summary>
public class Skill_S1200008 : Skill 
{
    public static string Name { get { return "无畏号角"; } }
    public override string valueTips
    { get { return $"宠物最大生命值增加{SN(Extension.P(K("maxHPPet").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("maxHPPet", 0.15f * level);
    }
}
