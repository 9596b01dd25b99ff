/*
 * With autoUse on and a 40 second cooldown, applies the healing effect to the lowest-hp ally's
 * main body.
 */
using System.Collections.Generic;
using Assets.Scripts.Manager.Skill.Effector;

public class Skill_P15003 : Skill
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
			return "为目标回复自身生命值的最大值";
		}
	}

	protected override void PropertyHandle()
	{
		this.autoUse = true;
		this.K(Skill.K_Cooldown).baseValue = 40f;
		// Init gets a fixed 1 here, whatever the level.
		this.SE.healingSelf.Init(1f);
		this.SE.healingSelf.effectObject = Skill.Effect.Recovery;
	}

	protected override void UseHandle()
	{
		this.SE.healingSelf.Use(new List<Body>
		{
			MissionManager.GetMinimumHpAlly(false).mainBody
		});
	}
}
