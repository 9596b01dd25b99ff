/*
 * Sets the targets of this role's hits on fire. When the pr check passes, the target gets a
 * burning buff lasting time seconds, 3 by default.
 */
using System.Numerics;
using UnityEngine;

public class Skill_F100026 : Skill
{
    public static string Name => "灼热攻击";

    public override string valueTips => "攻击附加燃烧，每秒造成" +
         K("attack").value.P(100f).T() +
         "火焰伤害，持续" + K("time").value.T() +
        "秒";

    protected override void PropertyHandle()
    {
        K("pr").baseValue = 0.1f;
        K("time").baseValue = 3f;
        K("attack").baseValue = 0.2f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        if (K("pr").value.R() && data.attackRole == role)
        {
            Buff buff = new Buff(this, K("time").value);
            // Burn strength is AttackRate applied to attack, which is 0.2 by default.
            buff.SetBurning(AttackRate(K("attack").value));
            data.sufferBody.buffController.AddBuff(buff);
        }
    }

}
