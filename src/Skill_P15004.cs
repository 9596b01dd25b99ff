/*
 * With autoUse on and an 8 second cooldown, casts the recovery effect on the lowest-hp ally. The
 * effect lasts for the time key's value, which is 3 plus 0.01 per level.
 */
using Assets.Scripts.Manager.Skill.Effector;

public class Skill_P15004 : Skill
{
	public static string Name
	{
		get
		{
			return "恢复术";
		}
	}

	public override string valueTips
	{
		get
		{
			return "为随机友方释放恢复，" + this.SE.recovery.tip + "，" + this.cooldownTip;
		}
	}

	protected override void PropertyHandle()
	{
		this.autoUse = true;
		this.K(Skill.K_Cooldown).baseValue = 8f;
		this.K("time").baseValue = 3f + (float)this.level * 0.01f;
		// Heal is 2% plus 0.1% per level, capped at 10%, every 0.5 s for the time key's seconds.
		this.K("hp").baseValue = (float)this.level * 0.001f + 0.02f;
		this.K("hp").baseValueMax = 0.1f;
		this.SE.recovery.Init(this.K("hp").value, this.K("time").value, 0.5f);
		this.SE.recovery.effectObject = Skill.Effect.Recovery;
	}

	protected override void UseHandle()
	{
		Body body = MissionManager.GetMinimumHpAlly(false).mainBody;
		// If that ally is at full health, no recovery is cast and isCooling is set back to false.
		if (body.hpRatio < 1f)
		{
			this.SE.recovery.Use(body);
			return;
		}
		this.isCooling = false;
	}
}
