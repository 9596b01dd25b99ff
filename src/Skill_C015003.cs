/*
 * Third heal tier: raises the heal value and runs Init again; at level 1 it is 0.002 + 0.09 =
 * 0.092.
 */
using static Extension;

public class Skill_C015003 : Skill_C015002
{
    public static new string Name
    {
        get
        {
            return L("Skill_C015003_Name");
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K(K_AttackBeforePR).baseValue = 0.1f;
        K("attack").baseValue = level * 0.002f + 0.09f;
        SE.healingSelf.Init(K("attack").value);
    }
}
