/// <summary>
/// Before each attack, this may fire extra balls through SE.multipleAttack. The chance, the ball
/// count and the damage bonus all scale with level.
/// </summary>
public class Skill_P369_2 : Skill
{
	public static string Name => "多重攻击";

	public override string valueTips => "攻击有" + SN(K("multipleAttacksRate").value.P(100f).T()) + "额外触发" + SN(K("multipleAttacksCount").value.T()) + "个球，伤害提高" + K("attack").value.P(100f).T();

	protected override void PropertyHandle()
	{
		K("multipleAttacksRate").baseValue = (float)level * 0.01f + 0.05f;
		K("multipleAttacksCount").baseValue = (float)level * 0.1f + 1f;
		K("multipleAttacksRate").baseValueMax = 0.25f;
		K("multipleAttacksCount").baseValueMax = 5f;
		K("attack").baseValue = (float)level * 0.1f;
		// The count is truncated to int, so a value of 1.5 (level 5) gives 1 extra ball and level
		// 10 gives 2.
		SE.multipleAttack.Init((int)K("multipleAttacksCount").value, K("attack").value);
	}

	protected override void OnAttackBefore()
	{
		if (K("multipleAttacksRate").value.R())
		{
			SE.multipleAttack.Use();
		}
	}
}
