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
		// Builds the halo buff here rather than in UpdateBuff, and sets its id before calling
		// base.PropertyHandle.
		this.K("player_attack").baseValue = (float)this.level * 0.05f + 0.1f;
		this.haloBuff = new Buff(this, this.delTime);
		this.haloBuff.id = this.uniqueID + "_" + this.id;
		// Player attack gain is 10% plus 5% per level.
		this.haloBuff.SetProperty("attack", this.K("player_attack").value, true);
		this.K(this.haloType).baseValue = 1f;
		base.PropertyHandle();
	}

	public override string valueTips
	{
		get
		{
			return "宠物攻击力增加" + this.SN(this.K("attack").value.P(100f)) + "，玩家攻击力增加" + this.SN(this.K("player_attack").value.P(100f));
		}
	}
}
