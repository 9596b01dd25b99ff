/*
 * Heals the one ally with the lowest hp by passing its main body to the healing effect in a
 * one-element list. The heal value is 0.1 plus 0.01 per level, so level 5 gives 0.15, and autoUse
 * is on.
 */
using System.Collections.Generic;
using Assets.Scripts.Manager.Skill.Effector;

public class Skill_P15000 : Skill
{
	public static string Name
	{
		get
		{
			return "治疗";
		}
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"治疗生命值最低的宠物，",
				this.SE.healingSelf.tip,
				"，",
				this.cooldownTip
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.autoUse = true;
		this.K(Skill.K_Cooldown).baseValue = 14.99f;
		this.K(Skill.K_Cooldown).baseValueMin = 5f;
		this.K("hp").baseValue = (float)this.level * 0.01f + 0.1f;
		this.SE.healingSelf.Init(this.K("hp").value);
		this.SE.healingSelf.effectObject = Skill.Effect.Recovery3;
	}

	protected override void UseHandle()
	{
		this.SE.healingSelf.Use(new List<Body>
		{
			MissionManager.GetMinimumHpAlly(false).mainBody
		});
	}
}
