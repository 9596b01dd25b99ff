/// <summary>
/// Before attacks, Use centres a thunder circle on a random body. Each body the circle hits may
/// also get a thunder blast set to -300 resistance.
/// </summary>
public class Skill_P468_4 : Skill
{
	public static string Name => "闪电冲击";

	public override string valueTips => "攻击有" + K(K_AttackBeforePR).value.P(100f).T() + "的概率释放闪电冲击，" + SE.circle.tip + "，" + cooldownTip;

	protected override void PropertyHandle()
	{
		thunder = 1;
		K(K_AttackBeforePR).baseValue = (float)level * 0.05f + 0.5f;
		K(K_Cooldown).baseValue = 5f;
		K("pr").baseValue = 0.05f;
		SE.thunderBlast.Init(0.2f * (float)level, 3f);
		SE.thunderBlast.SetResistance(-300f);
		SE.circle.Init(10f, 1f, 0.2f, 0.2f * (float)level);
		SE.circle.effectObject = Effect.ThunderBlast;
		// The pr roll happens separately for each body inside this callback.
		SE.circle.onHitBody = delegate(Body body)
		{
			if (K("pr").value.R())
			{
				SE.thunderBlast.Use(body);
			}
		};
	}

	protected override void OnAttackBefore()
	{
		Use();
	}

	protected override void UseHandle()
	{
		// With no bodies in the list, the use does nothing.
		if (bodyList.Count > 0)
		{
			SE.circle.Use(bodyList[UnityEngine.Random.Range(0, bodyList.Count)]);
		}
	}
}
