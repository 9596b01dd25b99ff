/// <summary>
/// Grants level-scaled attack and max HP plus fixed speed, block rate and dodge, applying the
/// attack block before the defense block.
/// </summary>
public class Skill_P392_2 : Skill
{
	public static string Name => "愤怒一拳";

	public override string valueTips => SE.attack.tip + "\n" + SE.defense.tip;

	protected override void PropertyHandle()
	{
		SE.attack.attack = (float)level * 0.1f + 0.3f;
		SE.attack.speed = 0.2f;
		SE.defense.maxHP = 0.2f + (float)level * 0.1f;
		SE.defense.blockRate = 0.4f;
		SE.defense.dodge = 0.1f;
		SE.attack.Use();
		SE.defense.Use();
	}
}
