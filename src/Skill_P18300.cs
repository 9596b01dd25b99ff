/// <summary>
/// Raises this role's attack by 0.2 plus 0.01 per level. Through UpdateBuff, it gives each
/// BuffController passed in player_attack as an attack rate, which grows by 0.05 per level from
/// 0.1. So level 10 gives 0.6 for the buff against 0.3 for the role.
/// </summary>
public class Skill_P18300 : HaloSkill
{
	public static string Name
	{
		get
		{
			return "协同作战";
		}
	}

	protected override void PropertyHandle()
	{
		this.SetRoleProperty("attack", (float)this.level * 0.01f + 0.2f, true);
		this.K("player_attack").baseValue = (float)this.level * 0.05f + 0.1f;
		this.K(this.haloType).baseValue = 1f;
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		this.haloBuff = new Buff(this, this.delTime);
		this.haloBuff.id = this.uniqueID + "_" + this.id;
		this.haloBuff.SetProperty("attack", this.K("player_attack").value, true);
		buffController.AddBuff(this.haloBuff);
	}

	public override string valueTips
	{
		get
		{
			return "宠物攻击力增加" + this.SN(this.K("attack").value.P(100f)) + "，玩家攻击力增加" + this.SN(this.K("player_attack").value.P(100f));
		}
	}
}
