/*
 * Tier of C018101 with a longer buff and larger values; at level 1 AttackRate is 0.21 and
 * AttackSpeed 0.3.
 */
using static Extension;

public class Skill_C018102 : Skill_C018101
{
    public static new string Name
    {
        get
        {
            return L("Skill_C018102_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("ContinueTime").baseValue = 2.5f;
        K("AttackSpeed").baseValue = 0.3f;
        K("AttackRate").baseValue = level * 0.01f + 0.2f;
    }
}
