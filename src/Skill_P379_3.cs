/// <summary>
/// Grants level-scaled max HP and defense, a fixed block rate, and equal 500 resistances to
/// physical, fire, ice and thunder.
/// </summary>
public class Skill_P379_3 : Skill
{
	public static string Name => "全副武装";

	public override string valueTips => SE.defense.tip ?? "";

	protected override void PropertyHandle()
	{
		SE.defense.maxHP = 0.2f + (float)level * 0.1f;
		SE.defense.blockRate = 0.4f;
		SE.defense.defense = (float)(level * 20 + 50);
		SE.defense.physical = 500f;
		SE.defense.fire = 500f;
		SE.defense.ice = 500f;
		SE.defense.thunder = 500f;
		SE.defense.Use();
	}
}
