/// <summary>
/// Adds the skill level to the owning role's ballLife property.
/// </summary>
public class Skill_P369_4 : Skill
{
	public static string Name => "奶牛梦想";

	public override string valueTips => "球的生命值提高" + K("ballLife").value.T();

	protected override void PropertyHandle()
	{
		SetRoleProperty("ballLife", level);
	}
}
