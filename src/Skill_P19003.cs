/// <summary>
/// On each attack hit, applies the thunder blast to the struck body, using the Skill3001 ball
/// prefab. The blast's first Init value is 0.25 per level, so it is 0 at level 0.
/// </summary>
public class Skill_P19003 : Skill
{
	public static string Name
	{
		get
		{
			return "闪电球";
		}
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"攻击时",
				this.SN(this.K(Skill.K_AttackHitPR).value.P(100f)),
				"对触碰的敌人",
				this.SE.thunderBlast.tip
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.thunder = 1;
		this.effectURL = "Stage/Missile/Ball/Skill3001BallPreb";
		this.K(Skill.K_AttackHitPR).baseValue = 0.8f;
		this.SE.thunderBlast.Init((float)this.level * 0.25f, 3f);
	}

	protected override void OnAttackHit(HurtData data)
	{
		this.SE.thunderBlast.Use(data.sufferBody);
	}
}
