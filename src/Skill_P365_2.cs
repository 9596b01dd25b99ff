/// <summary>
/// Scales outgoing damage by the rate value when the struck role has a Froze buff effect.
/// </summary>
public class Skill_P365_2 : Skill
{
	public static string Name => "冰冻打击";

	public override string valueTips => "对冰冻的敌人造成伤害提高" + K("rate").value.P(100f).T();

	protected override void PropertyHandle()
	{
		// Level 1 gives 4.5.
		K("rate").baseValue = (float)level + 3.5f;
	}

	protected override void OnHurtEnemy(HurtData data)
	{
		if (Buff.HasBuffEffect(data.sufferBody.role, BuffEffectType.Froze))
		{
			data.attack = data.attack.M(K("rate").value);
		}
	}
}
