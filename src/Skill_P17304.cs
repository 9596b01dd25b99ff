/// <summary>
/// A halo that adds all_criticalDamage to each BuffController passed to UpdateBuff, as a critical
/// damage rate. The value is 0.5 plus 0.01 per level, so level 10 gives 0.6, and the buff id is
/// joined from uniqueID and id.
/// </summary>
public class Skill_P17304 : HaloSkill
{
	public static string Name
	{
		get
		{
			return "连锁狂暴";
		}
	}

	public override string valueTips
	{
		get
		{
			return "所有友方暴击伤害增加" + this.SN(this.K("all_criticalDamage").value.P(100f));
		}
	}

	protected override void PropertyHandle()
	{
		this.K("all_criticalDamage").baseValue = (float)this.level * 0.01f + 0.5f;
		this.K(this.haloType).baseValue = 123f;
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		this.haloBuff = new Buff(this, this.delTime);
		this.haloBuff.id = this.uniqueID + "_" + this.id;
		this.haloBuff.SetProperty("criticalDamage", this.K("all_criticalDamage").value, true);
		buffController.AddBuff(this.haloBuff);
	}
}
