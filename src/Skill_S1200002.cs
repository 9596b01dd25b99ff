/// <summary>
/// Sets the thunder field to 1 and adds 0.25 × level to the role's thunderAttackPet, so level 2
/// gives 0.5.
/// </summary>
public class Skill_S1200002 : Skill
{
    public static string Name { get { return "电网"; } }
    public override string valueTips
    { get { return $"宠物{hurtElement.E}伤害增加{SN(Extension.P(K("thunderAttackPet").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        thunder = 1;
        SetRoleProperty("thunderAttackPet", 0.25f * level);
    }
}
