using System.Numerics;
using UnityEngine;

/// <summary>
/// Every hit this role lands lowers the target's defense by defence for time seconds. No chance
/// roll is made.
/// </summary>
public class Skill_F100029 : Skill
{
    public static string Name => "破甲攻击";

    public override string valueTips => "造成伤害使目标防御降低" +
        K("defence").value.T() +
        "，持续" + K("time").value.T() +
        "秒";

    protected override void PropertyHandle()
    {
        physical = 1;
        K("time").baseValue = 5f;
        K("attack").baseValue = 0.2f;
        // The key is spelled defence here, in the tip and in the hit code. Renaming only one of
        // them breaks the lookup.
        K("defence").baseValue = -10f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        if (data.attackRole == role)
        {
            Buff buff = new Buff(this, K("time").value);
            buff.SetDefense(K("defence").value);
            data.sufferBody.buffController.AddBuff(buff);
        }
    }

}
