/// <summary>
/// Raises this role's attack as a rate. Through UpdateBuff, it also adds player_attack as an attack
/// rate to each BuffController passed in; level 10 gives 0.3 for the role and 0.2 for the buff. The
/// keys are set before base.PropertyHandle runs, and every buff built carries the same id, joined
/// from uniqueID and id.
/// </summary>
public class Skill_P17300 : HaloSkill
{
	public static string Name
	{
		get
		{
			return "协同作战";
		}
	}

	public override string valueTips
	{
		get
		{
			return "自身攻击力增加" + this.SN(this.K("attack").value.P(100f)) + "，其余友方攻击力增加" + this.SN(this.K("player_attack").value.P(100f));
		}
	}

	protected override void PropertyHandle()
	{
		this.SetRoleProperty("attack", (float)this.level * 0.01f + 0.2f, true);
		this.K("player_attack").baseValue = (float)this.level * 0.01f + 0.1f;
		this.K(this.haloType).baseValue = 13f;
		base.PropertyHandle();
	}

	protected override void UpdateBuff(BuffController buffController)
	{
		this.haloBuff = new Buff(this, this.delTime);
		this.haloBuff.id = this.uniqueID + "_" + this.id;
		this.haloBuff.SetProperty("attack", this.K("player_attack").value, true);
		buffController.AddBuff(this.haloBuff);
	}
}
