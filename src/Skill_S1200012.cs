/// <summary>
/// Sets the fire field to 1 and adds 0.45 × level to the role's fireAttackPet. Level 2 gives 0.9,
/// formatted through Extension.P.
/// </summary>
public class Skill_S1200012 : Skill
{
    public static string Name { get { return "火盆"; } }
    public override string valueTips
    { get { return $"宠物{hurtElement.E}伤害增加{SN(Extension.P(K("fireAttackPet").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        fire = 1;
        SetRoleProperty("fireAttackPet", 0.45f * level);
    }
}
