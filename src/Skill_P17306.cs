/// <summary>
/// A halo that adds player_cureMP to each BuffController passed to UpdateBuff, as a flat cureMP
/// amount rather than a rate. The value is 1 plus 1 per level, so level 3 gives 4.
/// </summary>
public class Skill_P17306 : HaloSkill
{
	public static string Name
	{
		get
		{
			return "信仰";
		}
	}

	public override string valueTips
	{
		get
		{
			return "玩家魔法回复速度增加" + this.SN(this.K("player_cureMP").value);
		}
	}

	protected override void PropertyHandle()
	{
		this.K("player_cureMP").baseValue = 1f + (float)this.level * 1f;
		this.K(this.haloType).baseValue = 1f;
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		this.haloBuff = new Buff(this, this.delTime);
		this.haloBuff.id = this.uniqueID + "_" + this.id;
		this.haloBuff.SetProperty("cureMP", this.K("player_cureMP").value, false);
		buffController.AddBuff(this.haloBuff);
	}
}
