/*
 * Third thunder tier: it reuses C013002's behaviour and only raises attack and continueTime; at
 * level 1 attack is 0.08 + 0.85 = 0.93.
 */
using static Extension;

public class Skill_C013003 : Skill_C013002
{
    public static new string Name
    {
        get
        {
            return L("Skill_C013003_Name");
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("pr").baseValue = 0.2f;
        K("palsyTime").baseValue = 5;
        K("attack").baseValue = level * 0.08f + 0.85f;
        K("thunderResistance").baseValue = -300;
        K("continueTime").baseValue = 5.4f;
    }
}
