/// <summary>
/// Before each attack, rolls a chance to trigger the multipleAttack effect, which is initialised
/// from the extra ball count and the attack bonus.
/// </summary>
public class Skill_P11005 : Skill
{
	public static string Name
	{
		get
		{
			return "多重攻击";
		}
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"攻击有",
				this.SN(this.K("multipleAttacksRate").value.P(100f).T()),
				"额外触发",
				this.SN(this.K("multipleAttacksCount").value.T()),
				"个球，伤害提高",
				this.K("attack").value.P(100f).T()
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.K("multipleAttacksRate").baseValue = (float)this.level * 0.01f + 0.05f;
		this.K("multipleAttacksCount").baseValue = (float)this.level * 0.1f + 1f;
		this.K("multipleAttacksRate").baseValueMax = 0.15f;
		this.K("multipleAttacksCount").baseValueMax = 4f;
		this.K("attack").baseValue = (float)this.level * 0.05f;
		// The count is truncated to int. Level 5 gives 1.5, so 1 extra ball, and level 10 gives
		// exactly 2.
		this.SE.multipleAttack.Init((int)this.K("multipleAttacksCount").value, this.K("attack").value);
	}

	protected override void OnAttackBefore()
	{
		// Use runs only when R() on the rate returns true.
		if (this.K("multipleAttacksRate").value.R())
		{
			this.SE.multipleAttack.Use();
		}
	}
}
