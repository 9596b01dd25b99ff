/*
 * Before attacks, Use spawns a thunder line effect for 5 seconds at a random vertical offset from
 * -400 to 399. The effect carries a trigger component that blasts monsters touching it.
 */
using UnityEngine;

public class Skill_P468_2 : Skill
{
	private class ThunderLine_P468_2 : MonoBehaviour
	{
		public Skill skill;

		/// <summary>
		/// This runs repeatedly while a collider stays inside the trigger, so a monster in the line
		/// is hit again and again. Objects without a Body, and roles that are not Monster, are
		/// ignored.
		/// </summary>
		private void OnTriggerStay2D(Collider2D collision)
		{
			Body component = ((Component)collision).gameObject.GetComponent<Body>();
			if (component != null && component.role is Monster)
			{
				skill.SE.thunderBlast.Use(component.role.mainBody);
			}
		}
	}

	public static string Name => "电磁阻击";

	public override string valueTips => "在场景中形成一条闪电，触碰的敌人被麻痹，持续" + K(K_Cooldown).value.T() + "秒，" + cooldownTip;

	protected override void PropertyHandle()
	{
		thunder = 1;
		// Level 5 gives 0.15; the max is set to 0.25.
		K(K_AttackBeforePR).baseValue = 0.05f + (float)level * 0.02f;
		K(K_AttackBeforePR).baseValueMax = 0.25f;
		K(K_Cooldown).baseValue = 10f;
		SE.thunderBlast.Init(0f, 1f);
	}

	protected override void OnAttackBefore()
	{
		Use();
	}

	protected override void UseHandle()
	{
		CreateEffect(Effect.ThunderLine, new Vector3(0f, UnityEngine.Random.Range(-400, 400)), 5f, null).gameObject.AddComponent<ThunderLine_P468_2>().skill = this;
	}
}
