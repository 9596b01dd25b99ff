/*
 * Third attack-buff tier: only the K values rise, then SE.attackBuff is built again; at level 1
 * attack is 0.34 and critical damage 1.1.
 */
using static Extension;

public class Skill_C016003 : Skill_C016002
{
    public static new string Name
    {
        get
        {
            return L("Skill_C016003_Name");
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack").baseValue = level * 0.04f + 0.3f;
        K("criticalDamage").baseValue = level * 0.1f + 1.0f;
        SE.attackBuff.Init(K("time").value, K("attack").value, K("criticalChance").value, K("criticalDamage").value);
    }
}
