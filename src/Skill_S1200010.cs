/// <summary>
/// Sets the physical field to 1 and adds 0.25 × level to the role's physicalAttackPet. Level 2
/// gives 0.5, formatted through Extension.P.
/// </summary>
public class Skill_S1200010 : Skill 
{
    public static string Name { get { return "石块"; } }
    public override string valueTips
    { get { return $"宠物{hurtElement.E}伤害增加{SN(Extension.P(K("physicalAttackPet").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        physical = 1;
        SetRoleProperty("physicalAttackPet", 0.25f * level);
    }
}
