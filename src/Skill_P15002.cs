/*
 * After each hurt to an enemy, heals the lowest-hp ally, but only when the hurt came from this
 * skill's own role. The heal value is 0.01 plus 0.001 per level with baseValueMax 0.05, so level
 * 10 gives 0.02.
 */
using System.Collections.Generic;
using Assets.Scripts.Manager.Skill.Effector;

public class Skill_P15002 : Skill
{
	public static string Name
	{
		get
		{
			return "攻击触发治疗";
		}
	}

	public override string valueTips
	{
		get
		{
			return "每次攻击为生命值最低的友方单位" + this.SE.healingSelf.tip;
		}
	}

	protected override void PropertyHandle()
	{
		this.K("attack").baseValue = (float)this.level * 0.001f + 0.01f;
		this.K("attack").baseValueMax = 0.05f;
		this.SE.healingSelf.Init(this.K("attack").value);
		this.SE.healingSelf.effectObject = Skill.Effect.Recovery;
	}

	protected override void OnHurtEnemy(HurtData data)
	{
		// Hurts whose source is not a Role, or is a different role, are ignored.
		if (data.source is Role && data.source as Role == this.role)
		{
			this.SE.healingSelf.Use(new List<Body>
			{
				MissionManager.GetMinimumHpAlly(false).mainBody
			});
		}
	}
}
