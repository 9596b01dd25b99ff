/// <summary>
/// A halo that, through UpdateBuff, adds player_attack (0.2 plus 0.01 per level) as an attack rate
/// to each BuffController passed in. Unlike most halos here, its buff gets no id before AddBuff.
/// </summary>
public class Skill_P17302 : HaloSkill
{
	public static string Name
	{
		get
		{
			return "集中战力";
		}
	}

	public override string valueTips
	{
		get
		{
			return "玩家攻击力增加" + this.SN(this.K("player_attack").value.P(100f));
		}
	}

	protected override void PropertyHandle()
	{
		this.K("player_attack").baseValue = (float)this.level * 0.01f + 0.2f;
		this.K(this.haloType).baseValue = 1f;
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		this.haloBuff = new Buff(this, this.delTime);
		this.haloBuff.SetProperty("attack", this.K("player_attack").value, true);
		buffController.AddBuff(this.haloBuff);
	}
}
