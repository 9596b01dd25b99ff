/*
 * Fourth attack-buff tier: raises the K values and rebuilds SE.attackBuff; at level 1 attack is
 * 0.45 and critical damage 1.3.
 */
using static Extension;

public class Skill_C016004 : Skill_C016003
{
    public static new string Name
    {
        get
        {
            return L("Skill_C016004_Name");
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack").baseValue = level * 0.05f + 0.4f;
        K("criticalDamage").baseValue = level * 0.1f + 1.2f;
        SE.attackBuff.Init(K("time").value, K("attack").value, K("criticalChance").value, K("criticalDamage").value);
    }
}
