/// <summary>
/// The config part of a skill, as read from the skill configs: identity, grade, level cap and
/// flags. Skill derives from it.
/// </summary>
public class SkillModel
{
    /// <summary>
    /// Id without the "Skill_" prefix of the class name.
    /// </summary>
    public string id;
    public string rootId;
    public string iconId;
    public int grade;
    public int maxLevel = int.MaxValue;
    /// <summary>
    /// A unique skill can be held once and is not levelled.
    /// </summary>
    public bool isOnly;
    public bool discard;
    /// <summary>
    /// Slot: the equipment part for T skills, the bag position for card skills, and for mission
    /// skills 1 (scene-wide) or 0 (on each monster).
    /// </summary>
    public int index;
}
