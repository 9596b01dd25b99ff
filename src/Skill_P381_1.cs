/// <summary>
/// Sets an ice ball prefab path and applies a weakly freezing ice blast to each struck body on
/// attack hit. Blast strength grows by 0.02 per level.
/// </summary>
public class Skill_P381_1 : Skill
{
	public static string Name => "冰球吐息";

	public override string valueTips => "攻击对触碰的敌人" + SE.iceBlast.tip;

	protected override void PropertyHandle()
	{
		ice = 1;
		effectURL = "Stage/Missile/Ball/Skill3003BallPreb";
		K(K_AttackBeforePR).baseValue = 1f;
		K(K_AttackHitPR).baseValue = 1f;
		K(K_BallDeadPR).baseValue = 1f;
		SE.iceBlast.Init((float)level * 0.02f + 0.2f, 3f, 0.5f);
		SE.iceBlast.SetFrozen(0.2f);
	}

	protected override void OnAttackHit(HurtData data)
	{
		SE.iceBlast.Use(data.sufferBody);
	}
}
