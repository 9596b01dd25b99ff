/*
 * With autoUse on, picks a random body from bodyList and attaches a P380_4 timer component to it.
 * The timer shows a fire effect and destroys itself after 2 seconds, and its OnDestroy fires the
 * boom at that body's effect point.
 */
using Assets.Scripts.Manager.Skill.Effector;
using UnityEngine;

public class Skill_P380_4 : Skill
{
	/// <summary>
	/// Over destroys only this component, not the body. The boom is triggered from OnDestroy.
	/// </summary>
	private class P380_4 : MonoBehaviour
	{
		private Body body;

		private BoomSkillEffector boom;

		public void Init(float time, Body body, BoomSkillEffector bse)
		{
			boom = bse;
			this.body = body;
			Effect.CreateEffect(Effect.FireBoom5_1, body.role.gameObject).AddComponent<ParticleAutoDestruction>();
			Invoke("Over", time);
		}

		private void Over()
		{
			UnityEngine.Object.Destroy(this);
		}

		private void OnDestroy()
		{
			// This runs whenever the component is destroyed, so the boom also fires if the body's
			// object is destroyed before the timer ends.
			boom.Use(body.effectPoint);
		}
	}

	public static string Name => "熔岩爆裂";

	public override string valueTips => "将熔炎注入随机敌人体内2秒后发生爆炸，" + SE.boom.tip;

	protected override void PropertyHandle()
	{
		fire = 1;
		autoUse = true;
		// Cooldown falls from 10 to 7 across four level entries.
		K(K_Cooldown).baseValueLevelList.Adds(10f, 9f, 8f, 7f);
		K("radius").baseValueLevelList.Adds(10f, 11f, 12f, 13f);
		SE.boom.Init(K("radius").value, (float)level * 0.5f + 1f);
		SE.boom.effectObject = Effect.FireBoom5_2;
	}

	protected override void UseHandle()
	{
		if (bodyList.Count != 0)
		{
			Body body = bodyList[UnityEngine.Random.Range(0, bodyList.Count)];
			body.gameObject.AddComponent<P380_4>().Init(2f, body, SE.boom);
		}
	}
}
