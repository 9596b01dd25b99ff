/// <summary>
/// Raises this role's attack speed as a rate, by 0.2 plus 0.01 per level. Through UpdateBuff, it
/// gives each BuffController passed in player_attackSpeed (0.1 plus 0.01 per level) as an attack
/// speed rate. Level 10 gives 0.3 for the role and 0.2 for the buff.
/// </summary>
public class Skill_P17305 : HaloSkill
{
	public static string Name
	{
		get
		{
			return "嗜血光环";
		}
	}

	public override string valueTips
	{
		get
		{
			return "自身攻击速度增加" + this.SN(this.K("attackSpeed").value.P(100f)) + "，其余友方攻击速度增加" + this.SN(this.K("player_attackSpeed").value.P(100f));
		}
	}

	protected override void PropertyHandle()
	{
		this.SetRoleProperty("attackSpeed", 0.2f + (float)this.level * 0.01f, true);
		this.K("player_attackSpeed").baseValue = (float)this.level * 0.01f + 0.1f;
		this.K(this.haloType).baseValue = 13f;
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		this.haloBuff = new Buff(this, this.delTime);
		this.haloBuff.id = this.uniqueID + "_" + this.id;
		this.haloBuff.SetProperty("attackSpeed", this.K("player_attackSpeed").value, true);
		buffController.AddBuff(this.haloBuff);
	}
}
