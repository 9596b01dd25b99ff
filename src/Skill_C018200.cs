/*
 * Critical-hit self buff that combines the other lines. When a hit is critical and a roll at
 * chance Pr succeeds, OnAttackHit gives the owner's main body one buff raising attack, attack
 * speed and critical damage for ContinueTime. valueTips formats these same K values for display,
 * and C018300 overrides OnAttackHit to spread the buff to allies.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C018200 : Skill
{
    public static new string Name
    {
        get
        {
            return L("Skill_C018200_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C018200_Tip", T(P(K("Pr").value)), SN(P(K("AttackRate").value)), SN(P(K("AttackSpeed").value)),
                T(P(K("CriticalDamage").value)), T(K("ContinueTime").value));
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            var list = new List<string>();
            list.Add("U018000");
            list.Add("U018001");
            list.Add("U018002");
            list.Add("U018004");
            list.Add("U018005");
            return list;
        }
    }

    protected override void PropertyHandle()
    {
        K("Pr").baseValue = 0.1f;
        // At level 1 this is 0.65, and AttackRate below is 0.52.
        K("CriticalDamage").baseValue = level * 0.05f + 0.6f;
        K("ContinueTime").baseValue = 2;
        K("AttackSpeed").baseValue = 0.2f;
        K("AttackRate").baseValue = 0.02f * level + 0.5f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        // Both conditions must hold, and R is skipped for non-critical hits.
        if (data.crit && K("Pr").value.R())
        {
            var newBuff = new Buff(this, K("ContinueTime").value);
            newBuff.effectObject = Effect.FireBuff1;
            newBuff.SetProperty("attack", K("AttackRate").value);
            newBuff.SetProperty("attackSpeed", K("AttackSpeed").value);
            newBuff.SetProperty("criticalDamage", K("CriticalDamage").value);
            role.mainBody.buffController.AddBuff(newBuff);
        }
    }
}
