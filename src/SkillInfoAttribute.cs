using System;

/// <summary>
/// Marks a fight or boss skill with its group (F100, or the boss id), its entry id, its order in the
/// entry and, for entries with several skills, the sub id.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class SkillInfoAttribute : Attribute
{
    public SkillPartType part;
    public string group;
    public string id;
    public int index;
    public string subId;

    public SkillInfoAttribute(SkillPartType part, string group, string id, int index, string subId = "")
    {
        this.part = part;
        this.group = group;
        this.id = id;
        this.index = index;
        this.subId = subId;
    }
}
