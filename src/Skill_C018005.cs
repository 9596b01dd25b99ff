/// <summary>
/// Derives from C018003, not C018004, with higher values; Name returns a fixed string instead of
/// calling L.
/// </summary>
public class Skill_C018005 : Skill_C018003
{
    public static new string Name
    {
        get
        {
            return "野蛮IV";
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("ContinueTime").baseValue = 3.5f;
        K("AttackRate").baseValue = level * 0.02f + 0.2f;
        K("CriticalDamage").baseValue = level * 0.4f + 0.6f;
    }
}
