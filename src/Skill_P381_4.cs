/*
 * Before attacks, Use picks a random body and attaches a P381_4 timer to it. Its component
 * destroys itself after 0.3 seconds, and that fires an ice boom at the body. Each body the boom
 * hits is then rolled against pr for a freezing ice blast. Cooldown shortens over five level
 * entries.
 */
using System.Collections.Generic;
using Assets.Scripts.Manager.Skill.Effector;
using UnityEngine;

public class Skill_P381_4 : Skill
{
	/// <summary>
	/// Over destroys only this component, and OnDestroy fires the boom. Destroying the body's
	/// object early therefore triggers the boom too.
	/// </summary>
	private class P381_4 : MonoBehaviour
	{
		private Body body;

		private BoomSkillEffector boom;

		public void Init(float time, Body body, BoomSkillEffector bse)
		{
			boom = bse;
			this.body = body;
			Effect.CreateEffect(Effect.IceBlast_1, body.effectPoint).AddComponent<ParticleAutoDestruction>();
			Invoke("Over", time);
		}

		private void Over()
		{
			UnityEngine.Object.Destroy(this);
		}

		private void OnDestroy()
		{
			boom.Use(body.effectPoint);
		}
	}

	public static string Name => "冰霜冲击";

	public override string valueTips => "攻击有" + K(K_AttackBeforePR).value.P(100f).T() + "的概率对随机敌人用冰霜冲击，" + SE.boom.tip + "，" + K("pr").value.P(100f).T() + "的概率冰冻，" + cooldownTip;

	protected override void PropertyHandle()
	{
		ice = 1;
		K(K_AttackBeforePR).baseValue = 0.3f;
		K(K_Cooldown).baseValueLevelList.Adds(10f, 9f, 8f, 7f, 6f);
		K("pr").baseValue = 0.3f;
		SE.boom.Init(15f, (float)level * 0.2f + 0.8f);
		SE.boom.effectObject = Effect.IceBlast_2;
		// The callback reads pr when it runs and rolls separately for each body hit.
		SE.boom.onHitBodys = delegate(List<Body> bs)
		{
			foreach (Body b in bs)
			{
				if (K("pr").value.R())
				{
					SE.iceBlast.Use(b);
				}
			}
		};
		SE.iceBlast.Init(0f, 3f, 0f);
		SE.iceBlast.SetFrozen(1f);
	}

	protected override void OnAttackBefore()
	{
		Use();
	}

	protected override void UseHandle()
	{
		if (bodyList.Count != 0)
		{
			Body body = bodyList[UnityEngine.Random.Range(0, bodyList.Count)];
			body.gameObject.AddComponent<P381_4>().Init(0.3f, body, SE.boom);
		}
	}
}
