/// <summary>
/// This HaloSkill sets its ice field to 1 and adds 0.25 × level to the role's iceAttackPet, so
/// level 2 gives 0.5.
/// </summary>
public class Skill_S1200001 : HaloSkill
{
    public static string Name { get { return "冰箱"; } }
    public override string valueTips
    { get { return $"宠物{hurtElement.E}伤害增加{SN(Extension.P(K("iceAttackPet").value, 100f))}"; } }

    protected override void PropertyHandle()
    {
        ice = 1;
        SetRoleProperty("iceAttackPet", 0.25f * level);
    }
}
