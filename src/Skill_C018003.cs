/*
 * Second tier of the critical-hit self buff: it keeps the trigger, raises the values and sets
 * CriticalDamage, which the base buff already passes on as criticalDamage.
 */
using static Extension;

public class Skill_C018003 : Skill_C018001
{
    public static new string Name
    {
        get
        {
            return L("Skill_C018003_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            // CriticalDamage is run through P, so it shows as a percentage.
            return L("Skill_C018003_Tip", base.valueTips, T(P(K("CriticalDamage").value)));
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("ContinueTime").baseValue = 2.5f;
        K("AttackRate").baseValue = level * 0.01f + 0.2f;
        // At level 1 this is 0.8.
        K("CriticalDamage").baseValue = level * 0.2f + 0.6f;
    }
}
