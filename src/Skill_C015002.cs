/*
 * Second heal tier: only the heal value grows, so Init is run again; at level 1 it is 0.0015 +
 * 0.07 = 0.0715.
 */
using static Extension;

public class Skill_C015002 : Skill_C015001
{
    public static new string Name
    {
        get
        {
            return L("Skill_C015002_Name");
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K(K_AttackBeforePR).baseValue = 0.1f;
        K("attack").baseValue = level * 0.0015f + 0.07f;
        SE.healingSelf.Init(K("attack").value);
    }
}
