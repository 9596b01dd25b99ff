/// <summary>
/// Sets a ball prefab path and applies a fire blast to each struck body on attack hit. Blast damage
/// rises by 0.25 per level.
/// </summary>
public class Skill_P380_1 : Skill
{
	public static string Name => "火球吐息";

	public override string valueTips => "攻击对触碰的敌人" + SE.fireBlast.tip;

	protected override void PropertyHandle()
	{
		fire = 1;
		effectURL = "Stage/Missile/Ball/Skill3002BallPreb";
		K(K_AttackBeforePR).baseValue = 1f;
		K(K_AttackHitPR).baseValue = 1f;
		SE.fireBlast.Init((float)level * 0.25f + 1f, 3f, 0.5f, 0.5f);
	}

	protected override void OnAttackHit(HurtData data)
	{
		SE.fireBlast.Use(data.sufferBody);
	}
}
