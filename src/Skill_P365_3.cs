/// <summary>
/// Applies level-based attack, max HP and healing bonuses plus fixed physical and ice defense
/// values through SE.attack and SE.defense.
/// </summary>
public class Skill_P365_3 : Skill
{
	public static string Name => "冰冻皮肤";

	public override string valueTips => SE.defense.tip ?? "";

	protected override void PropertyHandle()
	{
		SE.attack.attack = (float)level * 0.15f + 0.1f;
		SE.attack.Use();
		SE.defense.maxHP = (float)level * 0.1f + 0.2f;
		SE.defense.cureHP = level * 10;
		SE.defense.physical = 500f;
		SE.defense.ice = 400f;
		SE.defense.Use();
	}
}
