/*
 * Self buff on critical hits. When the HurtData passed to OnAttackHit is critical and a roll at
 * chance Pr succeeds, a buff lasting ContinueTime goes on the owner's main body. That buff raises
 * attack and the two critical properties. Later tiers only change the values.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C018001 : Skill
{
    public static new string Name
    {
        get
        {
            return L("Skill_C018001_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C018001_Tip", T(P(K("Pr").value)), SN(P(K("AttackRate").value)), T(K("ContinueTime").value));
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
            return list;
        }
    }

    protected override void PropertyHandle()
    {
        K("ContinueTime").baseValue = 2;
        // At level 1 this is 0.11. CriticalChance and CriticalDamage are not set here; C018003
        // sets CriticalDamage in its own PropertyHandle.
        K("AttackRate").baseValue = level * 0.01f + 0.1f;
        K("Pr").baseValue = 0.1f;
    }

    // 攻击命中处理
    protected override void OnAttackHit(HurtData data)
    {
        // data.crit is tested first, so R is only called on critical hits.
        if (data.crit && K("Pr").value.R())
        {
            var newBuff = new Buff(this, K("ContinueTime").value);
            newBuff.effectObject = Effect.FireBuff1;
            newBuff.SetProperty("attack", K("AttackRate").value);
            newBuff.SetProperty("criticalChance", K("CriticalChance").value);
            newBuff.SetProperty("criticalDamage", K("CriticalDamage").value);
            role.mainBody.buffController.AddBuff(newBuff);
        }
    }
}
