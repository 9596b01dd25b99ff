/// <summary>
/// Extension that sets isActive on any IActiveSkill value, viewed as a Skill.
/// </summary>
public static class ActiveSkill
{
    public static void SetActive<T>(this T value) where T : IActiveSkill
    {
        (value as Skill).isActive = true;
    }
}
