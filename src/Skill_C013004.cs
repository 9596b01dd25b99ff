/*
 * Fourth thunder tier: behaviour is unchanged and only the values rise; at level 2 attack is 0.2 +
 * 0.85 = 1.05, with a 0.25 palsy chance.
 */
using static Extension;

public class Skill_C013004 : Skill_C013003
{
    public static new string Name
    {
        get
        {
            return L("Skill_C013004_Name");
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("pr").baseValue = 0.25f;
        K("palsyTime").baseValue = 5;
        K("attack").baseValue = level * 0.1f + 0.85f;
        K("thunderResistance").baseValue = -350;
        K("continueTime").baseValue = 5.6f;
    }
}
