/// <summary>
/// Multiplies damage against targets whose HP ratio is at or above the Life threshold. The
/// threshold falls and the multiplier rises with level.
/// </summary>
public class Skill_P379_2 : Skill
{
	public static string Name => "弱点分析";

	public override string valueTips => "对生命值高于" + SN(K("Life").value.P(100f)) + "的目标额外造成" + SN(K("AttackRate").value.P(100f)) + "的" + hurtElement.E + "伤害";

	protected override void PropertyHandle()
	{
		thunder = 1;
		// Level 10 gives a 0.6 threshold and a 1.2 multiplier.
		K("Life").baseValue = 0.7f - (float)level * 0.01f;
		K("Life").baseValueMin = 0.2f;
		K("AttackRate").baseValue = (float)level * 0.02f + 1f;
	}

	protected override void OnHurtEnemy(HurtData data)
	{
		if (data.sufferBody.hp.Ratio(data.sufferBody.hpMax) >= K("Life").value)
		{
			data.attack = data.attack.M(K("AttackRate").value);
		}
	}
}
