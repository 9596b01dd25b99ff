/*
 * Heals every ally returned by GetAllSurvivalAlly(true) in one call. The heal value is 0.1 plus
 * 0.01 per level, and the cooldown is 19.99 with baseValueMin 10.
 */
using Assets.Scripts.Manager.Skill.Effector;
using UnityEngine;

public class Skill_P15001 : Skill
{
	public static string Name
	{
		get
		{
			return "群体治疗";
		}
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"治疗所有友方，",
				this.SE.healingSelf.tip,
				"，",
				this.cooldownTip
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.autoUse = true;
		this.K(Skill.K_Cooldown).baseValue = 19.99f;
		this.K(Skill.K_Cooldown).baseValueMin = 10f;
		this.K("hp").baseValue = (float)this.level * 0.01f + 0.1f;
		this.SE.healingSelf.Init(this.K("hp").value);
		this.SE.healingSelf.effectObject = Skill.Effect.Recovery;
	}

	protected override void UseHandle()
	{
		this.SE.healingSelf.Use(MissionManager.GetAllSurvivalAlly(true));
	}
}
