/// <summary>
/// On each attack hit, applies the ice blast to the struck body, using the Skill3003 ball prefab.
/// The blast's first Init value is 0.15 plus 0.01 per level, so level 5 gives 0.2.
/// </summary>
public class Skill_P19001 : Skill
{
	public static string Name
	{
		get
		{
			return "冰球";
		}
	}

	public override string valueTips
	{
		get
		{
			return string.Concat(new string[]
			{
				"球碰撞时",
				this.SN(this.K(Skill.K_AttackHitPR).value.P(100f)),
				"对触碰的敌人",
				this.SE.iceBlast.tip
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.ice = 1;
		this.effectURL = "Stage/Missile/Ball/Skill3003BallPreb";
		this.K(Skill.K_AttackHitPR).baseValue = 0.8f;
		this.SE.iceBlast.Init((float)this.level * 0.01f + 0.15f, 3f, -0.5f);
	}

	protected override void OnAttackHit(HurtData data)
	{
		this.SE.iceBlast.Use(data.sufferBody);
	}
}
