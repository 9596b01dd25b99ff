/*
 * An attack hit calls Use, which only turns on isCycleLoop. Each CycleLoop tick, with cycleTime
 * 0.2 and cycleCount taken from amount, drops a boxing boom on a random body from bodyList. The
 * boom knocks back and stuns whatever it hits.
 */
using System.Collections.Generic;

public class Skill_P392_4 : Skill
{
	public static string Name => "乱拳出击";

	public override string valueTips => "攻击有" + K(K_AttackHitPR).value.P(100f).T() + "的快速出" + K("amount").value.T() + "拳打击随机目标，" + cooldownTip;

	protected override void PropertyHandle()
	{
		fire = 1;
		K(K_Cooldown).baseValue = 12f;
		K(K_AttackHitPR).baseValue = 0.4f;
		K("amount").baseValue = 9f + (float)level;
		// One punch per "amount", e.g. level 1 gives 10 punches.
		cycleCount = (int)K("amount").value;
		cycleTime = 0.2f;
		SE.repelBlast.Init(0f, 2f, 40f);
		SE.repelBlast.SetStun(1f);
		SE.boom.Init(4f, (float)level * 0.4f + 0.6f);
		SE.boom.effectObject = Effect.Boxing;
		SE.boom.onHitBodys = delegate(List<Body> list)
		{
			foreach (Body item in list)
			{
				SE.repelBlast.Use(item);
			}
		};
	}

	protected override void OnAttackHit(HurtData data)
	{
		Use();
	}

	protected override void UseHandle()
	{
		// Only the loop flag is set here; the punches themselves happen in CycleLoop.
		isCycleLoop = true;
	}

	protected override void CycleLoop()
	{
		// When bodyList is empty, that tick's punch is skipped.
		if (bodyList.Count > 0)
		{
			SE.boom.Use(bodyList[UnityEngine.Random.Range(0, bodyList.Count)].effectPoint);
		}
	}
}
