/*
 * Fifth thunder tier: only K values change; at level 1 attack is 0.13 + 0.85 = 0.98, and the palsy
 * chance reaches 0.3.
 */
using static Extension;

public class Skill_C013005 : Skill_C013004
{
    public static new string Name
    {
        get
        {
            return L("Skill_C013005_Name");
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("pr").baseValue = 0.3f;
        K("palsyTime").baseValue = 5;
        K("attack").baseValue = level * 0.13f + 0.85f;
        K("thunderResistance").baseValue = -400;
        K("continueTime").baseValue = 6f;
    }
}
