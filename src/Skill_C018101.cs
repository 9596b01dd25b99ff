/*
 * Self buff on critical hits that raises attack speed and attack. When the HurtData is critical
 * and a roll at chance Pr succeeds, OnAttackHit puts a ContinueTime buff on the owner's main body.
 * C018102 to C018104 each derive straight from this class and only change the K values.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C018101 : Skill
{
    public static new string Name
    {
        get
        {
            return L("Skill_C018101_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C018101_Tip", T(P(K("Pr").value)), SN(P(K("AttackSpeed").value)), T(P(K("AttackRate").value)), T(K("ContinueTime").value));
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
            list.Add("U018003");
            list.Add("U018005");
            return list;
        }
    }

    protected override void PropertyHandle()
    {
        K("ContinueTime").baseValue = 2;
        K("AttackSpeed").baseValue = 0.25f;
        K("Pr").baseValue = 0.1f;
        // At level 1 this is 0.11, while AttackSpeed stays a flat 0.25 at every level.
        K("AttackRate").baseValue = 0.01f * level + 0.1f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        // The roll is only made for critical hits, since data.crit is tested first.
        if (data.crit && K("Pr").value.R())
        {
            var newBuff = new Buff(this, K("ContinueTime").value);
            newBuff.effectObject = Effect.FireBuff1;
            newBuff.SetProperty("attackSpeed", K("AttackSpeed").value);
            newBuff.SetProperty("attack", K("AttackRate").value);
            role.mainBody.buffController.AddBuff(newBuff);
        }
    }
}
