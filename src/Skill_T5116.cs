/// <summary>
/// Equipment skill that sets count and attack from its level on skill ids C021001 to C021005. It
/// first refreshes the card controller when the role is a Player.
/// </summary>
public class Skill_T5116 : EquipSkill
{
    public static string Name {
        get { return "反复横跳"; }
    }

    public override string valueTips
    {
        get
        {
            return "投掷会把怪物反复来回投掷" + K("count").value.T() + "次\n投掷伤害提高" + K("attack").value.P().T();
        }
    }

    protected override void PropertyHandle()
    {
        index = 3;

        // This tests role rather than player and casts it; a null or non-Player role skips only
        // the refresh, and the properties are still set.
        if (role != null && role is Player)
        {
            UpdateSkillChange((role as Player).skillCardController);
        }
        
        // Example: level 3 gives count 3.5 and attack 1.6 for each of the five ids.
        SetSkillProperty("C021001", "count", level * 0.5f + 2f);
        SetSkillProperty("C021002", "count", level * 0.5f + 2f);
        SetSkillProperty("C021003", "count", level * 0.5f + 2f);
        SetSkillProperty("C021004", "count", level * 0.5f + 2f);
        SetSkillProperty("C021005", "count", level * 0.5f + 2f);
        SetSkillProperty("C021001", "attack", level * 0.2f + 1f);
        SetSkillProperty("C021002", "attack", level * 0.2f + 1f);
        SetSkillProperty("C021003", "attack", level * 0.2f + 1f);
        SetSkillProperty("C021004", "attack", level * 0.2f + 1f);
        SetSkillProperty("C021005", "attack", level * 0.2f + 1f);
    }
}
