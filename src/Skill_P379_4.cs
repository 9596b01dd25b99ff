/// <summary>
/// When its role is dying, sets off a large fire boom at the role's own effect point, with damage
/// rising by 1 per level.
/// </summary>
public class Skill_P379_4 : Skill
{
	public static string Name => "自毁程序";

	public override string valueTips => "死亡时产生剧烈爆炸，" + SE.boom.tip;

	protected override void PropertyHandle()
	{
		fire = 1;
		SE.boom.Init(30f, 7f + (float)level);
		SE.boom.effectObject = Effect.FireBoom4;
	}

	protected override void OnDyingSelf(HurtData data)
	{
		SE.boom.Use(role.mainBody.effectPoint);
	}
}
