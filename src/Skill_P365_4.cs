/// <summary>
/// Each hit taken may raise a shield sized from max HP. While that shield holds, a hit taken may
/// also answer the attacker with a freezing ice blast.
/// </summary>
public class Skill_P365_4 : Skill
{
	public static string Name => "寒冰护体";

	public override string valueTips => "受到伤害时有" + K("pr").value.P(100f).T() + "的概率获得一个最大生命值" + K("rate").value.P(100f).T() + "的护盾，在护盾持续期间受到攻击有" + K("hitpr").value.P(100f).T() + "的概率对攻击者造成" + K("attack").value.P(100f).T() + "的" + hurtElement.E + "伤害同时冰冻" + K("time").value.T() + "秒";

	protected override void PropertyHandle()
	{
		ice = 1;
		K("pr").baseValue = 0.03f;
		K("hitpr").baseValue = 0.01f;
		K("attack").baseValue = (float)level * 0.1f + 0.5f;
		K("time").baseValue = 3f;
		// Level 2 gives a shield of 0.35 of max HP.
		K("rate").baseValue = (float)level * 0.05f + 0.25f;
		SE.iceBlast.Init(K("attack").value, K("time").value, 0f);
		SE.iceBlast.SetFrozen(1f);
	}

	protected override void OnHurtSelf(HurtData data)
	{
		if (K("pr").value.R())
		{
			SE.shield.Init(role.mainBody.hpMax.M(K("rate").value), 10f);
			SE.shield.effectObject = Effect.IceShield1;
			SE.shield.Use();
		}
		// This check comes after the shield roll, so a shield created on this same hit can already
		// qualify. A null attacker is skipped.
		if (SE.shield.HasBuff() && data.attackRole != null && K("hitpr").value.R())
		{
			SE.iceBlast.Use(data.attackRole.mainBody);
		}
	}
}
