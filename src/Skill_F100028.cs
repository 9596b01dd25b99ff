/*
 * On this role's hits, when the pr check passes, it stuns the target and lowers its defense for
 * time seconds, both through one buff.
 */
using System.Numerics;
using UnityEngine;

public class Skill_F100028 : Skill
{
    public static string Name => "野蛮攻击";

    public override string valueTips => "造成伤害有" +
        K("pr").value.P(100f).T() +
        "的概率使目标眩晕，降低目标" +
        K("defense").value.T() +
        "点防御，持续" + K("time").value.T() +
        "秒";

    protected override void PropertyHandle()
    {
        physical = 1;
        K("pr").baseValue = 0.1f;
        K("time").baseValue = 3f;
        K("attack").baseValue = 1f;
        // Stored negative so that SetDefense lowers defense; the tip prints this signed value,
        // -100 by default.
        K("defense").baseValue = -100f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        if (K("pr").value.R() && data.attackRole == role)
        {
            Buff buff = new Buff(this, K("time").value);
            buff.SetStun();
            // Both effects sit on the same buff, so they end together.
            buff.SetDefense(K("defense").value);
            data.sufferBody.buffController.AddBuff(buff);
        }
    }

}
