/*
 * Paralyzes the targets of this role's hits. When the pr check passes, the target gets a palsy
 * buff for time seconds, 3 by default.
 */
using System.Numerics;
using UnityEngine;

public class Skill_F100027 : Skill
{
    public static string Name => "麻痹攻击";

    public override string valueTips => "造成伤害有" +
        K("pr").value.P(100f).T() +
        "的概率使目标麻痹，持续" +
        K("time").value.T() +
        "秒";

    protected override void PropertyHandle()
    {
        thunder = 1;
        K("pr").baseValue = 0.1f;
        K("time").baseValue = 3f;
        K("attack").baseValue = 1f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        // The attacker check stops hits made by other roles from triggering the palsy.
        if (K("pr").value.R() && data.attackRole == role)
        {
            Buff buff = new Buff(this, K("time").value);
            buff.SetPalsy();
            data.sufferBody.buffController.AddBuff(buff);
        }
    }

}
