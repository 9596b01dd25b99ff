/*
 * When an injury leaves the main body's hp ratio below the life threshold of 0.5, uses the
 * injury-free effect, with 30 set on the cooldown key.
 */
using Assets.Scripts.Manager.Skill.Effector;

public class Skill_P12001 : Skill
{
	public static string Name
	{
		get
		{
			return "厚皮";
		}
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"当生命值低于",
				this.SN(this.K("life").value.P(100f)),
				"时，",
				this.SE.injuryFree.tip,
				"，",
				this.cooldownTip
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.K(Skill.K_Cooldown).baseValue = 30f;
		this.K("life").baseValue = 0.5f;
		this.SE.injuryFree.Init(0.8f, (float)this.level + 3f);
	}

	protected override void OnInjuredSelf(HurtData data)
	{
		// The test is strictly below, so at exactly half health nothing triggers.
		if (this.role.mainBody.hpRatio < this.K("life").value)
		{
			this.Use();
		}
	}

	protected override void UseHandle()
	{
		this.SE.injuryFree.Use();
	}
}
