/// <summary>
/// Pushes a negative armor value into the P294_1 skill, refreshing skill changes when a role is
/// attached.
/// </summary>
public class Skill_P294_4 : Skill
{
	public static string Name => "恐惧怒吼";

	public override string valueTips => Skill_P294_1.Name + SN(K("armor").value.T()) + "防御";

	protected override void PropertyHandle()
	{
		if (role != null)
		{
			UpdateSkillChange(role.skillController);
		}
		// Level 2 gives -17.
		SetSkillProperty("P294_1", "armor", (float)(-level) * 1f - 15f);
	}
}
