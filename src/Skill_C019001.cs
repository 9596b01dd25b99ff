/*
 * Raises the attack of balls: OnAttackHit adds AttackRate of the attack value to the ball in the
 * HurtData, and does nothing when the hit carries no ball.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C019001 : Skill
{
    public static new string Name
    {
        get
        {
            return L("Skill_C019001_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C019001_Tip", SN(P(K("attack").value)));
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            var list = new List<string>();
            list.Add("U019000");
            return list;
        }
    }

    protected override void PropertyHandle()
    {
        K(K_AttackHitPR).baseValue = 1f;
        K(K_AttackBeforePR).baseValue = 1f;
        // At level 1 this is 0.21; it is passed through AttackRate before being added to the ball.
        K("attack").baseValue = level * 0.01f + 0.2f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        if (data.ball != null)
        {
            data.ball.attack += AttackRate(K("attack").value);
        }
    }
}
