/// <summary>
/// Raises Skill_P299_1's critical chance and critical damage instead of its own, by calling
/// SetSkillProperty with level-scaled values.
/// </summary>
public class Skill_P299_2 : Skill
{
    public static string Name
    {
        get
        {
            return "无情反击";
        }
    }

    public override string valueTips
    {
        get
        {
            return $"反击的暴击率提高{K("criticalChance").value.P().T()}，暴击率提高{K("criticalDamage").value.P().T()}";
        }
    }

    protected override void PropertyHandle()
    {
        // UpdateSkillChange runs only when a role is attached, and it runs before the new values
        // are set.
        if (role != null)
        {
            UpdateSkillChange(role.skillController);
        }

        K("criticalChance").baseValue = level * 0.1f + 0.1f;
        // At level 9 the chance is 0.9 + 0.1 = 1.0, and the cap keeps it at 1.0 for higher levels.
        K("criticalChance").baseValueMax = 1.0f;

        // Changes the properties of P299_1 rather than this skill.
        SetSkillProperty("P299_1", "criticalChance", K("criticalChance").value, false);
        SetSkillProperty("P299_1", "criticalDamage", level * 0.5f, false);
    }
}
