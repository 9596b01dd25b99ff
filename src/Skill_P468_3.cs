/// <summary>
/// Grants level-scaled attack, thunder attack and crit damage, a fixed 0.1 crit chance and 500
/// thunder defense.
/// </summary>
public class Skill_P468_3 : Skill
{
	public static string Name => "电鸟之力";

	public override string valueTips => SE.attack.tip + "\n" + SE.defense.tip;

	protected override void PropertyHandle()
	{
		SE.attack.attack = 0.2f * (float)level;
		SE.attack.thunder = 0.4f * (float)level;
		SE.attack.criticalChance = 0.1f;
		SE.attack.criticalDamage = 0.2f + 0.2f * (float)level;
		SE.defense.thunder = 500f;
		SE.attack.Use();
		SE.defense.Use();
	}
}
