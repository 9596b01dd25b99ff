/*
 * Deals AttackRate damage to every body in bodyList when OnAttackHit fires, with a Boom3 effect
 * scaled to 30 at the struck body. OnAttackHit stores that body before calling Use, and UseHandle
 * reads it for the effect position.
 */
using UnityEngine;

public class Skill_P11003 : Skill
{
	public static string Name
	{
		get
		{
			return "爆破";
		}
	}

	public override string valueTips
	{
		get
		{
			return "宠物球每次碰撞有" + this.SN(this.K(Skill.K_AttackHitPR).value.P(100f)) + "的概率，对全屏造成" + this.SN(this.K("AttackRate").value.P(100f)) + "的" + this.hurtElement.E + "伤害";
		}
	}

	protected override void PropertyHandle()
	{
		this.fire = 1;
		this.K(Skill.K_AttackBeforePR).baseValue = 1f;
		this.K(Skill.K_AttackHitPR).baseValue = 0.02f;
		// Level 5 gives 1.0 and level 10 gives 2.0.
		this.K("AttackRate").baseValue = (float)this.level * 0.2f;
		this.K(Skill.K_Cooldown).baseValue = 0.1f;
	}

	protected override void OnAttackHit(HurtData data)
	{
		this.body = data.sufferBody;
		this.Use();
	}

	protected override void UseHandle()
	{
		this.CreateEffect(Skill.Effect.Boom3, this.body.effectPoint, 0.5f, null).transform.localScale = new Vector3(30f, 30f, 30f);
		this.Hurt(this.bodyList, this.K("AttackRate").value, 0f, 0f, null);
	}

	private Body body;
}
