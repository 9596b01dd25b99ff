using UnityEngine;

public class Skill_P17301 : HaloSkill
{
	public static string Name
	{
		get
		{
			return "冰球光环";
		}
	}

	public override string valueTips
	{
		get
		{
			return "友方弹球次数增加" + this.SN(this.K("player_ball").value) + "，伤害提高" + this.SN(this.K("attack").value.P(100f));
		}
	}

	protected override void PropertyHandle()
	{
		// Extra bounces are 1 plus 0.01 per level, capped at 5. The damage bonus is 100% plus 1%
		// per level.
		this.K("player_ball").baseValue = (float)this.level * 0.01f + 1f;
		this.K("player_ball").baseValueMax = 5f;
		this.K("attack").baseValue = (float)this.level * 0.01f + 1f;
		// Must be set before calling base.PropertyHandle.
		this.K(this.haloType).baseValue = 123f;
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		this.haloBuff = new Buff(this, this.delTime);
		// Ball life is added as a flat amount and attack as a rate. This buff gets no explicit
		// id, unlike the other halos.
		this.haloBuff.SetProperty("ballLife", this.K("player_ball").value, false);
		this.haloBuff.SetProperty("attack", this.K("attack").value, true);
		buffController.AddBuff(this.haloBuff);
	}
}
