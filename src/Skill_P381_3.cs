/// <summary>
/// Grants crit, ice attack and ballLife bonuses plus fixed max HP, healing and ice defense. The
/// ballLife value goes through K("ballLife") before it reaches SE.attack.
/// </summary>
public class Skill_P381_3 : Skill
{
	public static string Name => "冰鸟之力";

	public override string valueTips => SE.attack.tip + "\n" + SE.defense.tip;

	protected override void PropertyHandle()
	{
		// Level 5 gives 2.
		K("ballLife").baseValue = (float)level * 0.2f + 1f;
		K("ballLife").baseValueMax = 10f;
		SE.attack.criticalChance = 0.2f;
		SE.attack.criticalDamage = 0.8f;
		SE.attack.ballLife = K("ballLife").value;
		SE.attack.ice = (float)level * 0.2f;
		SE.attack.Use();
		SE.defense.maxHP = 0.1f;
		SE.defense.cureHP = level * 10;
		SE.defense.ice = 500f;
		SE.defense.Use();
	}
}
