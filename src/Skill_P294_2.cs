/// <summary>
/// Feeds its own pr value and a level-scaled sufferAttack amount into the P294_1 skill's
/// properties, refreshing skill changes first when a role is attached.
/// </summary>
public class Skill_P294_2 : Skill
{
	public static string Name => "破胆怒吼";

	public override string valueTips => Skill_P294_1.Name + "有" + SN(K("pr").value.P(100f).T()) + "的概率附加麻痹";

	protected override void PropertyHandle()
	{
		if (role != null)
		{
			UpdateSkillChange(role.skillController);
		}
		K("pr").baseValue = 0.11f;
		K("pr").baseValueMax = 0.8f;
		SetSkillProperty("P294_1", "pr", K("pr").value);
		SetSkillProperty("P294_1", "sufferAttack", level * 0.01f);
	}
}
