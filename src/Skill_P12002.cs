/*
 * Every 0.2 seconds, scans a circle of Radius around the role for enemy colliders and calls Use if
 * any are found. UseHandle reads the array stored by the latest scan, so the scan has to come
 * before Use.
 */
using UnityEngine;

public class Skill_P12002 : Skill
{
	public static string Name
	{
		get
		{
			return "投掷";
		}
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"离小鸡",
				this.SN(this.K("Radius").value),
				"范围内怪物，自动被投掷到下方，造成",
				this.SN(this.K("AttackRate").value.P(100f)),
				this.hurtElement.E,
				"伤害，冷却",
				this.SN(this.K(Skill.K_Cooldown).value),
				"秒"
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.K("Radius").baseValue = 10f;
		this.K("AttackRate").baseValue = 1f * (float)this.level;
		this.cycleTime = 0.2f;
		this.isCycleLoop = true;
		this.K(Skill.K_Cooldown).baseValue = 8f;
	}

	protected override void CycleLoop()
	{
		// The role's enemy value is passed as the layer mask, so only colliders on those layers
		// are returned.
		this.collidedObj = Physics2D.OverlapCircleAll(this.role.transform.position, this.K("Radius").value, this.role.enemy);
		if (this.collidedObj.Length != 0)
		{
			this.Use();
		}
	}

	protected override void UseHandle()
	{
		foreach (Collider2D collider2D in this.collidedObj)
		{
			Body component = collider2D.GetComponent<Body>();
			// A collider is skipped if it has no Body, is not on an attack layer, or belongs to a
			// role immune to Irresistible.
			if (component && this.IsAttackLayer(component.gameObject) && !component.role.HasImmune(RoleLimitType.Irresistible))
			{
				// Each valid target moves toward its own random bottom point at speed 8 and is hurt
				// by AttackRate on arrival.
				component.role.gameObject.AddComponent<MovePoint>().SetLocalPoint(MonoSingleton<MissionManager>.Instance.currentScene.RandomBottom(), 8f, m => this.Hurt(m.mainBody, this.K("AttackRate").value));
			}
		}
	}

	private Collider2D[] collidedObj;
}
