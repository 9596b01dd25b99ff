/// <summary>
/// Sets K_AttackHitPR to 0.3. On each OnAttackHit call it puts a 9999-second burning buff on the
/// target, with strength AttackRate of attack, 0.5.
/// </summary>
public class Skill_M100003 : Skill
{
    public static string Name => "火焰伤害";

    public override string valueTips => "造成燃烧";

    protected override void PropertyHandle()
    {
        K(K_AttackHitPR).baseValue = 0.3f;
        K("attack").baseValue = 0.5f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, 9999);
        buff.SetBurning(base.AttackRate(K("attack").value));
        data.sufferBody.buffController.AddBuff(buff);
    }

}
