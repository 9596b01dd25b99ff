/// <summary>
/// Sets K_AttackHitPR to 0.1. On each OnAttackHit call it stuns the target for time seconds, 2 by
/// default.
/// </summary>
public class Skill_M100006 : Skill
{
    public static string Name => "重击伤害";

    public override string valueTips => "造成眩晕";

    protected override void PropertyHandle()
    {
        K(K_AttackHitPR).baseValue = 0.1f;
        K("time").baseValue = 2f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("time").value);
        buff.SetStun();
        data.sufferBody.buffController.AddBuff(buff);
    }

}
