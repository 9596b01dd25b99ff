/*
 * Second attack-buff tier: adds critical damage, 0.1 + 0.8 = 0.9 at level 1, and rebuilds
 * SE.attackBuff so the new values take effect.
 */
using static Extension;

public class Skill_C016002 : Skill_C016001
{
    public static new string Name
    {
        get
        {
            return L("Skill_C016002_Name");
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack").baseValue = level * 0.03f + 0.2f;
        K("criticalDamage").baseValue = level * 0.1f + 0.8f;
        SE.attackBuff.Init(K("time").value, K("attack").value, K("criticalChance").value, K("criticalDamage").value);
    }
}
