/*
 * On an attack hit, drops a boxing boom at the struck body. SE.repelBlast knocks back and stuns
 * each body the boom reaches, and each may also get a fire blast.
 */
using System.Collections.Generic;

public class Skill_P392_1 : Skill
{
	public static string Name => "火焰神拳";

	public override string valueTips => "攻击有" + K(K_AttackHitPR).value.P(100f).T() + "的概率对目标打出强力一拳，" + SE.boom.tip + "，同时大幅度击退敌人并" + Buff.E(BuffEffectType.Stun) + K("Stun").value.T() + "秒";

	protected override void PropertyHandle()
	{
		fire = 1;
		K(K_AttackHitPR).baseValue = 0.4f;
		// criticalChance, criticalDamage and firepr all start at 0. The boom setup and the fire
		// roll below read them.
		K("criticalChance").baseValue = 0f;
		K("criticalDamage").baseValue = 0f;
		K("firepr").baseValue = 0f;
		K("Stun").baseValue = 2f;
		SE.fireBlast.Init(0f, 5f, 0.2f, 0.5f);
		// Stun duration comes from K("Stun"), which is 2 seconds at base.
		SE.repelBlast.Init(0f, K("Stun").value, 40f);
		SE.repelBlast.SetStun(1f);
		SE.boom.Init(4f, 1f + (float)level * 0.5f, K("criticalChance").value, K("criticalDamage").value);
		SE.boom.effectObject = Effect.Boxing;
		SE.boom.onHitBodys = delegate(List<Body> list)
		{
			foreach (Body item in list)
			{
				SE.repelBlast.Use(item);
				if (K("firepr").value.R())
				{
					SE.fireBlast.Use(item);
				}
			}
		};
	}

	protected override void OnAttackHit(HurtData data)
	{
		SE.boom.Use(data.sufferBody.effectPoint);
	}
}
