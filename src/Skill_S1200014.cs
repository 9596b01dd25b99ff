/*
 * Sets the thunder element flag and adds 0.45 per level to pet thunder attack, for example 1.35 at
 * level 3.
 */
using System.Numerics;

public class Skill_S1200014 : Skill
{

    public static string Name => "电线";
    public override string valueTips => $"宠物{hurtElement.E}伤害增加{SN(this.K("thunderAttackPet").value.P(100))}";

    protected override void PropertyHandle()
    {
        base.thunder = 1;
        this.SetRoleProperty("thunderAttackPet", 0.45f * level, false);
    }
}
