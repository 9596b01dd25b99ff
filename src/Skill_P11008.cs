/*
 * On each attack hit, fires a lightning chain from the struck body. The chain's first Init value
 * is level plus 3, so level 2 gives 5.
 */
using Assets.Scripts.Manager.Skill.Effector;

public class Skill_P11008 : Skill
{
	public static string Name
	{
		get
		{
			return "闪电链";
		}
	}

	public override string valueTips
	{
		get
		{
			return "每次攻击有" + this.K(Skill.K_AttackHitPR).value.P(100f).T() + "的概率释放闪电链，" + this.SE.lightningChain.tip;
		}
	}

	protected override void PropertyHandle()
	{
		this.thunder = 1;
		this.K(Skill.K_AttackHitPR).baseValue = 0.1f;
		this.SE.lightningChain.Init(this.level + 3, 0.2f, 0.6f);
	}

	protected override void OnAttackHit(HurtData data)
	{
		this.SE.lightningChain.Use(data.sufferBody);
	}
}
