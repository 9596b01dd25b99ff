/// <summary>
/// Sets attack and defense bonuses from level and applies each block with Use. The speed bonus goes
/// through K("speed") first, so its value, not the raw formula, is what reaches SE.attack.speed.
/// </summary>
public class Skill_P294_3 : Skill
{
	public static string Name => "恐怖身躯";

	public override string valueTips => SE.defense.tip ?? "";

	protected override void PropertyHandle()
	{
		// Level 5 gives a base speed of 0.10.
		K("speed").baseValue = (float)level * 0.01f + 0.05f;
		K("speed").baseValueMax = 0.2f;
		SE.attack.attack = (float)level * 0.15f + 0.2f;
		SE.attack.criticalChance = 0.05f;
		SE.attack.criticalDamage = (float)level * 0.3f;
		SE.attack.speed = K("speed").value;
		SE.attack.physical = 0.2f * (float)level;
		SE.attack.Use();
		SE.defense.maxHP = (float)level * 0.1f + 0.1f;
		SE.defense.cureHP = level * 5;
		SE.defense.blockValue = 0.6f;
		SE.defense.defense = (float)(level * 20 + 30);
		SE.defense.beCure = 0.3f;
		SE.defense.Use();
	}
}
