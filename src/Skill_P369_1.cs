/// <summary>
/// OnAttackHit applies the stun effect to the struck body. Stun damage and duration grow with
/// level.
/// </summary>
public class Skill_P369_1 : Skill
{
	public static string Name => "奶牛重击";

	public override string valueTips => "攻击有" + SN(K(K_AttackHitPR).value.P(100f).T()) + SE.stun.tip;

	protected override void PropertyHandle()
	{
		// The per-level hit chance list has four entries, from 0.7 up to 1.
		K(K_AttackHitPR).baseValueLevelList.Adds(0.7f, 0.8f, 0.9f, 1f);
		K("attack").baseValue = (float)level * 0.2f;
		// Level 2 gives 3 seconds.
		K("time").baseValue = 2f + (float)level * 0.5f;
		SE.stun.Init(K("attack").value, K("time").value);
	}

	protected override void OnAttackHit(HurtData data)
	{
		SE.stun.Use(data.sufferBody);
	}
}
