/// <summary>
/// With autoUse and a 5-second cooldown, puts an HP-draining buff on the enemy returned by
/// MissionManager.GetMaximumHpEnemy.
/// </summary>
public class Skill_P373_2 : Skill
{
	public static string Name => "蝙蝠成群";

	public override string valueTips => "对当前生命值最高的敌人放出一群蝙蝠，" + SE.suckingHpBuff.tip + "，" + cooldownTip;

	protected override void PropertyHandle()
	{
		dark = 1;
		autoUse = true;
		K(K_Cooldown).baseValue = 5f;
		SE.suckingHpBuff.Init(0.3f + (float)level * 0.1f, 5f, (float)level * 0.2f, player);
		SE.suckingHpBuff.effectObject = "Effect/Skill/Dark/Bat";
	}

	protected override void UseHandle()
	{
		Role maximumHpEnemy = MissionManager.GetMaximumHpEnemy();
		// When no enemy is returned, this use does nothing.
		if (maximumHpEnemy != null)
		{
			Body target = maximumHpEnemy.mainBody;
			SE.suckingHpBuff.Use(target);
		}
	}
}
