/*
 * Adds critical chance on top of C019001's attack bonus. OnAttackHit runs the base bonus and then
 * raises the ball's criticalChance, both only when a ball is present.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C019002 : Skill_C019001
{
    public static new string Name
    {
        get
        {
            return L("Skill_C019002_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C019002_Tip", base.valueTips, SN(P(K("criticalChance").value)));
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            var list = new List<string>();
            list.Add("U019000");
            list.Add("U019001");
            return list;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("criticalChance").baseValue = 0.02f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        // Checked here as well as in the base, so criticalChance is never touched on a null ball.
        if (data.ball != null)
        {
            base.OnAttackHit(data);
            data.ball.criticalChance += K("criticalChance").value;
        }
    }
}
