/// <summary>
/// Stacks a sufferAttack amount on each struck body, adding 0.01 plus 0.0001 per level with every
/// hit. The buff is looked up by an id joined from uniqueID and id, so each skill instance keeps
/// one stack per target.
/// </summary>
public class Skill_P19204 : Skill
{
	public static string Name
	{
		get
		{
			return "怒意";
		}
	}

	public override string valueTips
	{
		get
		{
			return "攻击附加永久易伤" + this.SN(this.K("AttackRate").value.P(100f));
		}
	}

	protected override void PropertyHandle()
	{
		this.K("AttackRate").baseValue = 0.01f + (float)this.level * 0.0001f;
		this.K(Skill.K_AttackHitPR).baseValue = 1f;
	}

	protected override void OnAttackHit(HurtData data)
	{
		Buff buff = data.sufferBody.buffController.GetBuff(this.uniqueID + "_" + this.id);
		if (buff == null)
		{
			buff = new Buff(this, 9999f);
			buff.id = uniqueID + "_" + id;
			buff.SetProperty("sufferAttack", this.K("AttackRate").value, false);
			data.sufferBody.buffController.AddBuff(buff);
			return;
		}
		// An existing buff is read, removed and replaced by a new buff, built with 9999, that
		// holds the sum. At level 0, three hits give 0.03.
		float property = buff.GetProperty("sufferAttack", false);
		data.sufferBody.buffController.RemoveBuff(buff);
		buff = new Buff(this, 9999f);
		buff.id = uniqueID + "_" + id;
		buff.SetProperty("sufferAttack", property + this.K("AttackRate").value, false);
		data.sufferBody.buffController.AddBuff(buff);
	}
}
