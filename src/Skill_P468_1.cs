/// <summary>
/// Sets a thunder ball prefab path and applies a thunder blast to each struck body on attack hit.
/// Hit chance starts at 0.5, rises by 0.01 per level and has its max set to 0.8.
/// </summary>
public class Skill_P468_1 : Skill
{
	public static string Name => "闪电之球";

	public override string valueTips => "撞到敌人时有" + K(K_AttackHitPR).value.P(100f).T() + "的概率" + SE.thunderBlast.tip;

	protected override void PropertyHandle()
	{
		thunder = 1;
		effectURL = "Stage/Missile/Ball/Skill3001BallPreb";
		K(K_AttackBeforePR).baseValue = 1f;
		K(K_AttackHitPR).baseValue = 0.5f + (float)level * 0.01f;
		K(K_AttackHitPR).baseValueMax = 0.8f;
		SE.thunderBlast.Init(0.8f + (float)level * 0.02f, 3f);
	}

	protected override void OnAttackHit(HurtData data)
	{
		SE.thunderBlast.Use(data.sufferBody);
	}
}
