/*
 * Fourth heal tier: raises the heal value and runs Init again; at level 1 it is 0.0025 + 0.11 =
 * 0.1125.
 */
using static Extension;

public class Skill_C015004 : Skill_C015003
{
    public static new string Name
    {
        get
        {
            return L("Skill_C015004_Name");
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K(K_AttackBeforePR).baseValue = 0.1f;
        K("attack").baseValue = level * 0.0025f + 0.11f;
        SE.healingSelf.Init(K("attack").value);
    }
}
