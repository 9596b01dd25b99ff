/*
 * Derives from C018101 directly and only changes the values; at level 1 AttackRate is 0.215 and
 * AttackSpeed 0.35.
 */
using static Extension;

public class Skill_C018103 : Skill_C018101
{
    public static new string Name
    {
        get
        {
            return L("Skill_C018103_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("ContinueTime").baseValue = 3;
        K("AttackSpeed").baseValue = 0.35f;
        K("AttackRate").baseValue = level * 0.015f + 0.2f;
    }
}
