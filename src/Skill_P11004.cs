/*
 * On a hit that carries a ball, casts a thunder circle at that ball's world position.
 * PropertyHandle sets the radius, duration, interval and rate keys and then passes their current
 * values to circle.Init, so Init has to stay after them. OnAttackHit stores the ball and calls
 * Use, and UseHandle reads that stored ball.
 */
using UnityEngine;

public class Skill_P11004 : Skill
{
	public static string Name
	{
		get
		{
			return "超载";
		}
	}

	protected override void PropertyHandle()
	{
		this.thunder = 1;
		this.K(Skill.K_AttackHitPR).baseValue = (float)this.level * 0.01f;
		this.K(Skill.K_AttackHitPR).baseValueMax = 0.1f;
		this.K(Skill.K_AttackBeforePR).baseValue = 1f;
		// Level 10 gives a radius of 3.1, and the lines below give a duration of 2.1 and an
		// AttackRate of 0.25.
		this.K("Radius").baseValue = 3f + (float)this.level * 0.01f;
		this.K("Radius").baseValueMax = 8f;
		this.K("ContinueTime").baseValue = 2f + (float)this.level * 0.01f;
		this.K("ContinueTime").baseValueMax = 5f;
		this.K("HitInterval").baseValue = 0.2f;
		this.K("AttackRate").baseValue = 0.05f + (float)this.level * 0.02f;
		this.SE.circle.Init(this.K("Radius").value, this.K("ContinueTime").value, this.K("HitInterval").value, this.K("AttackRate").value);
		this.SE.circle.effectObject = Skill.Effect.ThunderCircle1;
	}

	protected override void OnAttackHit(HurtData data)
	{
		if (data.ball != null)
		{
			this.ball = data.ball;
			this.Use();
		}
	}

	protected override void UseHandle()
	{
		this.SE.circle.Use(this.ball.transform.position);
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"宠物小球碰撞时有",
				this.SN(this.K(Skill.K_AttackHitPR).value.P(100f)),
				"的概率释放电球，范围",
				this.SN(this.K("Radius").value),
				"，持续",
				this.SN(this.K("ContinueTime").value),
				"秒，造成",
				this.SN(this.K("AttackRate").value.P(100f)),
				"的",
				this.hurtElement.E,
				"伤害"
			});
		}
	}

	private BaseBall ball;
}
