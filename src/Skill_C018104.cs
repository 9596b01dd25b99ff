/*
 * Derives from C018101 directly; AttackRate starts far higher, 0.52 at level 1, and AttackSpeed is
 * 0.4.
 */
using static Extension;

public class Skill_C018104 : Skill_C018101
{
    public static new string Name
    {
        get
        {
            return L("Skill_C018104_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("ContinueTime").baseValue = 3.5f;
        K("AttackSpeed").baseValue = 0.4f;
        K("AttackRate").baseValue = level * 0.02f + 0.5f;
    }
}
