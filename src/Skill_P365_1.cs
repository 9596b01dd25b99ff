/// <summary>
/// Counts attack hits and fires an area burst at the struck body once the count reaches the amount
/// value, then restarts the count.
/// </summary>
public class Skill_P365_1 : Skill
{
	/// <summary>
	/// Hits since the last burst. It persists between calls and is reset to zero after each burst.
	/// </summary>
	private int amount;

	public static string Name => "冰霜爪击";

	public override string valueTips => "每攻击" + K("amount").value.T() + "次会造成一次范围攻击，造成" + K("attact").value.P(100f).T() + hurtElement.E + "伤害";

	protected override void PropertyHandle()
	{
		ice = 1;
		K(K_AttackHitPR).baseValue = 1f;
		K("attact").baseValue = (float)level * 1f + 1f;
		K("amount").baseValue = 3f;
		SE.boom.Init(5f, K("attact").value);
		SE.boom.effectObject = Effect.IceBoom1;
	}

	protected override void OnAttackHit(HurtData data)
	{
		amount++;
		// With amount at 3, the third hit fires the burst.
		if (amount >= K("amount").value)
		{
			SE.boom.Use(data.sufferBody.effectPoint);
			amount = 0;
		}
	}
}
