/*
 * Third ball tier: on each hit with a ball it runs C019002's attack and critical chance bonuses,
 * then adds critical damage as well.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C019003 : Skill_C019002
{
    public static new string Name
    {
        get
        {
            return L("Skill_C019003_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C019003_Tip", base.valueTips, SN(P(K("criticalDamage").value)));
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            var list = new List<string>();
            list.Add("U019000");
            list.Add("U019001");
            list.Add("U019002");
            return list;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // At level 1 this is 0.005 + 0.2 = 0.205.
        K("criticalDamage").baseValue = level * 0.005f + 0.2f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        if (data.ball != null)
        {
            // Runs before the criticalDamage line, so the ball gets attack, critical chance and
            // critical damage in that order.
            base.OnAttackHit(data);
            // This adds the criticalDamage value to the ball's criticalDamage.
            data.ball.criticalDamage += K("criticalDamage").value;
        }
    }
}
