/// <summary>
/// Applies level-scaled attack, crit damage and fire bonuses plus a fixed 0.2 crit chance through
/// SE.attack.
/// </summary>
public class Skill_P380_3 : Skill
{
	public static string Name => "火鸟之力";

	public override string valueTips => SE.attack.tip + "\n" + SE.defense.tip;

	protected override void PropertyHandle()
	{
		SE.attack.attack = 0.2f * (float)level;
		SE.attack.criticalChance = 0.2f;
		SE.attack.criticalDamage = 0.5f + (float)level * 0.5f;
		SE.attack.fire = (float)level * 0.2f;
		SE.attack.Use();
	}
}
