/// <summary>
/// On each attack hit, applies the fire blast to the struck body. The tooltip shows the 0.2
/// before-attack chance, while the hit chance is 1. At level 4 the blast gets the values 2 and
/// 0.14.
/// </summary>
public class Skill_P19002 : Skill
{
	public static string Name
	{
		get
		{
			return "火球";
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
				"扔出一个火球，对触碰的敌人",
				this.SE.fireBlast.tip
			});
		}
	}

	protected override void PropertyHandle()
	{
		this.fire = 1;
		this.effectURL = "Stage/Missile/Ball/Skill3002BallPreb";
		this.K(Skill.K_AttackBeforePR).baseValue = 0.2f;
		this.K(Skill.K_AttackHitPR).baseValue = 1f;
		this.SE.fireBlast.Init((float)this.level * 0.25f + 1f, 3f, (float)this.level * 0.01f + 0.1f, 0.5f);
	}

	protected override void OnAttackHit(HurtData data)
	{
		this.SE.fireBlast.Use(data.sufferBody);
	}
}
