/// <summary>
/// Using the Skill3003 ball prefab, applies the ice blast to each struck body, and the IceBoom3
/// boom when a ball dies. The before-attack, hit and ball-dead keys are all 1. The boom's second
/// Init value is 0.45 plus 0.01 per level.
/// </summary>
public class Skill_P19203 : Skill
{
	public static string Name
	{
		get
		{
			return "大冰球";
		}
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"攻击时",
				this.SN(this.K(Skill.K_AttackBeforePR).value.P(100f)),
				"扔出一个大冰球，对触碰的敌人",
				this.SE.iceBlast.tip,
				"，球结束时",
				this.SE.boom.tip
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.ice = 1;
		this.effectURL = "Stage/Missile/Ball/Skill3003BallPreb";
		this.K(Skill.K_AttackBeforePR).baseValue = 1f;
		this.K(Skill.K_AttackHitPR).baseValue = 1f;
		this.K(Skill.K_BallDeadPR).baseValue = 1f;
		this.SE.iceBlast.Init((float)this.level * 0.01f + 1f, 3f, 0.5f);
		this.SE.boom.Init(4f, 0.45f + (float)this.level * 0.01f, 0f, 0f);
		this.SE.boom.effectObject = Skill.Effect.IceBoom3;
	}

	protected override void OnAttackHit(HurtData data)
	{
		this.SE.iceBlast.Use(data.sufferBody);
	}

	protected override void OnBallDead(BaseBall ball)
	{
		// The boom is placed at the ball's localPosition, not at its world position.
		this.SE.boom.Use(ball.transform.localPosition);
	}
}
