/*
 * Fifth heal tier: heals Count times per use instead of once, with a higher heal value re-applied
 * through Init.
 */
using System.Collections.Generic;
using Assets.Scripts.Manager.Skill.Effector;

using static Extension;

public class Skill_C015005 : Skill_C015004
{
    public static new string Name
    {
        get
        {
            return L("Skill_C015005_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C015005_Tip", base.valueTips, T(2));
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K(K_AttackBeforePR).baseValue = 0.1f;
        K("Count").baseValue = 2;
        K("attack").baseValue = level * 0.003f + 0.12f;
        SE.healingSelf.Init(K("attack").value);
    }

    // 释放处理
    protected override void UseHandle()
    {
        // K("Count").value is 2 here, so the loop runs twice. The lowest-health ally is looked up
        // afresh on each pass rather than once before the loop.
        for (int i = 0; i < K("Count").value; i++)
        {
            SE.healingSelf.Use(new List<Body>() { MissionManager.GetMinimumHpAlly(false).mainBody });
        }
    }
}
