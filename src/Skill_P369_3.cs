/// <summary>
/// Grants level-scaled attack, crit damage and max HP with a fixed 0.5 crit chance, applying the
/// attack block before the defense block.
/// </summary>
public class Skill_P369_3 : Skill
{
	public static string Name => "奶牛翻身";

	public override string valueTips => SE.attack.tip + "\n" + SE.defense.tip;

	protected override void PropertyHandle()
	{
		SE.attack.attack = (float)level * 0.2f + 0.3f;
		SE.attack.criticalChance = 0.5f;
		SE.attack.criticalDamage = 1f + (float)level * 0.5f;
		SE.attack.Use();
		SE.defense.maxHP = (float)level * 0.2f + 0.5f;
		SE.defense.Use();
	}
}
