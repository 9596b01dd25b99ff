using System.Numerics;
using UnityEngine;

public class Skill_F100023 : Skill
{
    public static string Name => "冰冻打击";

    public override string valueTips => "造成伤害有" +
        K("pr").value.P(100f).T() +
        "的概率使目标冰冻，持续" +
        K("time").value.T() +
        "秒，" + "额外造成" + K("attack").value.P(100f).T() +
        "的冰霜伤害";

    protected override void PropertyHandle()
    {
        // Sets this skill's ice field before the base values are set.
        ice = 1;
        K("pr").baseValue = 0.1f;
        K("time").baseValue = 3f;
        K("attack").baseValue = 1f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        // The chance roll comes first, so it is rolled on every hit, including hits from other
        // attackers. Only this role's hits can then pass.
        if (K("pr").value.R() && data.attackRole == role)
        {
            Buff buff = new Buff(this, K("time").value);
            buff.SetFrozen();
            data.sufferBody.buffController.AddBuff(buff);
            // This is a second hit on top of the freeze, dealt with hurtElement. With attack at 1,
            // the factor passed is 1.
            Hurt(data.sufferBody, data.attack.M(K("attack").value), elements: hurtElement);
        }
    }

}
