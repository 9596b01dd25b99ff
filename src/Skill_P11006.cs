/*
 * Raises a hit's critical chance and critical damage when the target's hp ratio is at or above the
 * life threshold. The threshold falls from 1.0 by 0.01 per level, with baseValueMin 0.2.
 */
using Assets.Scripts.Utils;

public class Skill_P11006 : Skill
{
	public static string Name
	{
		get
		{
			return "隐秘一击";
		}
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"宠物对生命值",
				this.SN(this.K("life").value.P(100f)),
				"以上的目标暴击率提高",
				this.SN(this.K("criticalChance").value.P(100f)),
				"，暴击伤害提高",
				this.SN(this.K("criticalDamage").value.P(100f))
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.K("life").baseValue = 1f - (float)this.level * 0.01f;
		this.K("life").baseValueMin = 0.2f;
		this.K("criticalChance").baseValue = 0.5f + (float)this.level * 0.01f;
		this.K("criticalChance").baseValueMax = 1f;
		this.K("criticalDamage").baseValue = 0.5f + (float)this.level * 0.1f;
	}

	protected override void OnHurtEnemy(HurtData data)
	{
		double num = BigIntegerUtils.Ratio(data.sufferBody.hp, data.sufferBody.hpMax);
		// At level 10 the threshold is 0.9, so a target at 95% hp gets +0.6 critical chance and
		// +1.5 critical damage. A target at exactly 90% still qualifies because the test is >=.
		if (num >= (double)this.K("life").value)
		{
			data.criticalChance += this.K("criticalChance").value;
			data.criticalDamage += this.K("criticalDamage").value;
		}
	}
}
