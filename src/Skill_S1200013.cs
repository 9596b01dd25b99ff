/*
 * Sets the ice element flag and adds 0.45 per level to pet ice attack, so 0.9 at level 2.
 */
using System.Numerics;

public class Skill_S1200013 : Skill
{

    public static string Name => "棒冰";
    public override string valueTips => $"宠物{hurtElement.E}伤害增加{SN(this.K("iceAttackPet").value.P(100))}";

    protected override void PropertyHandle()
    {
        base.ice = 1;
        this.SetRoleProperty("iceAttackPet", 0.45f * level, false);
    }
}
