/*
 * Each cycle, throws a spread of split balls from the main body's effect point. PropertyHandle
 * copies ShootInterval into cycleTime and sets isCycleLoop. It hands the ball count, damage rate,
 * critical values and ball life to split.Init as they stand at that point.
 */
using UnityEngine;

public class Skill_P11007 : Skill
{
	public static string Name
	{
		get
		{
			return "周期性小球";
		}
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"每",
				this.SN(this.K("ShootInterval").value),
				"秒扔出",
				this.SN(this.K("ShootCount").value),
				"个生命值为",
				this.SN(this.K("BallLife").value),
				"小球，造成",
				this.SN(this.K("AttackRate").value.P(100f)),
				this.hurtElement.E,
				"伤害"
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.ice = 1;
		this.K("ShootInterval").baseValueLevelList.Adds(5f, 4.5f, 4f);
		this.K("ContinueTime").baseValue = 2.14748365E+09f;
		this.K("AttackRate").baseValue = 0.8f + (float)this.level * 0.2f;
		this.K("BallLife").baseValue = 1f;
		this.K("ShootCount").baseValue = 3f + (float)this.level * 0.05f;
		this.K("ShootCount").baseValueMax = 10f;
		this.cycleTime = this.K("ShootInterval").value;
		this.isCycleLoop = true;
		// Counts are truncated. At level 19 ShootCount is 3.95, which gives 3 balls, and level 20
		// gives 4.
		this.SE.split.Init((int)this.K("ShootCount").value, this.K("AttackRate").value, this.K("criticalChance").value, this.K("criticalDamage").value, (int)this.K("BallLife").value);
		this.SE.split.effectObject = BallType.SKILL2001;
	}

	protected override void CycleLoop()
	{
		this.SE.split.Use(this.role.mainBody.effectPoint);
	}
}
