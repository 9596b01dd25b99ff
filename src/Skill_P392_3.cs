/// <summary>
/// Grants fire attack and defense that grow with level, plus a fixed 500 fire defense.
/// </summary>
public class Skill_P392_3 : Skill
{
	public static string Name => "火焰降临";

	public override string valueTips => SE.attack.tip + "\n" + SE.defense.tip;

	protected override void PropertyHandle()
	{
		SE.attack.fire = (float)level * 0.2f + 0.3f;
		SE.defense.defense = (float)(20 + level * 10);
		SE.defense.fire = 500f;
		SE.attack.Use();
		SE.defense.Use();
	}
}
