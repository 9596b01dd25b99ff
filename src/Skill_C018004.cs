/*
 * Next tier after C018003: same trigger, longer buff and bigger values; at level 1 AttackRate is
 * 0.215 and CriticalDamage 0.9.
 */
using static Extension;

public class Skill_C018004 : Skill_C018003
{
    public static new string Name
    {
        get
        {
            return L("Skill_C018004_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("ContinueTime").baseValue = 3;
        K("AttackRate").baseValue = level * 0.015f + 0.2f;
        K("CriticalDamage").baseValue = level * 0.3f + 0.6f;
    }
}
