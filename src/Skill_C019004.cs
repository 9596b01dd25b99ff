/*
 * Makes the hit body take more damage: each OnAttackHit puts a buff with a sufferAttack property,
 * lasting ContinueTime, on data.sufferBody. Unlike the C019001 line, it derives from Skill
 * directly and does not check for a ball.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C019004 : Skill
{
    public static new string Name
    {
        get
        {
            return L("Skill_C019004_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C019004_Tip", SN(P(K("SufferAttack").value)), SN(K("ContinueTime").value));
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            var list = new List<string>();
            list.Add("U019010");
            list.Add("U019011");
            list.Add("U019012");
            list.Add("U019013");
            return list;
        }
    }

    protected override void PropertyHandle()
    {
        K(K_AttackHitPR).baseValue = 1f;
        K(K_AttackBeforePR).baseValue = 1f;
        K("ContinueTime").baseValue = 2f;
        // At level 1 this is 0.51.
        K("SufferAttack").baseValue = level * 0.01f + 0.5f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        // 上BUFF
        var newBuff = new Buff(this, K("ContinueTime").value);
        newBuff.SetProperty("sufferAttack", K("SufferAttack").value, false);
        // The buff goes on the body that took the hit, data.sufferBody, not on the skill owner.
        data.sufferBody.buffController.AddBuff(newBuff);
    }
}
