/// <summary>
/// A halo that adds a flat defense of 10 plus 2 per level to each BuffController passed to
/// UpdateBuff. The sum is worked out in integers before the float cast, so level 5 gives 20.
/// </summary>
public class Skill_P17307 : HaloSkill
{
	public static string Name
	{
		get
		{
			return "树皮光环";
		}
	}

	public override string valueTips
	{
		get
		{
			return "所有友方获得" + this.K("defense").value.T() + "防御";
		}
	}

	protected override void PropertyHandle()
	{
		this.K("defense").baseValue = (float)(this.level * 2 + 10);
		this.K(this.haloType).baseValue = 123f;
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		this.haloBuff = new Buff(this, this.delTime);
		this.haloBuff.id = this.uniqueID + "_" + this.id;
		this.haloBuff.SetProperty("defense", this.K("defense").value, false);
		buffController.AddBuff(this.haloBuff);
	}
}
