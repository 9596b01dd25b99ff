/// <summary>
/// Tells whether a SkillInfoAttribute marks a fight skill or a boss skill.
/// </summary>
public enum SkillPartType
{
    Fight,
    Boss
}
