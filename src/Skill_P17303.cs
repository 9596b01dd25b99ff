/// <summary>
/// A halo that adds all_attack as an attack rate to each BuffController passed to UpdateBuff. The
/// value is 0.1 plus 0.01 per level, so 0.15 at level 5, and the buff id is joined from uniqueID
/// and id.
/// </summary>
public class Skill_P17303 : HaloSkill
{
	public static string Name
	{
		get
		{
			return "全军突击";
		}
	}

	public override string valueTips
	{
		get
		{
			return "所有友方攻击力增加" + this.SN(this.K("all_attack").value.P(100f));
		}
	}

	protected override void PropertyHandle()
	{
		this.K("all_attack").baseValue = 0.1f + (float)this.level * 0.01f;
		this.K(this.haloType).baseValue = 123f;
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		this.haloBuff = new Buff(this, this.delTime);
		this.haloBuff.id = this.uniqueID + "_" + this.id;
		this.haloBuff.SetProperty("attack", this.K("all_attack").value, true);
		buffController.AddBuff(this.haloBuff);
	}
}
