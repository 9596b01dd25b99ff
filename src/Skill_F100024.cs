/*
 * Scales this role's hit damage by target type. Hits on pets are multiplied by 1 minus attackPet,
 * and hits on Player targets by 1 plus attack.
 */
using System.Numerics;
using UnityEngine;

public class Skill_F100024 : Skill
{
    public static string Name => "直捣黄龙";

    public override string valueTips => "对小鸡造成伤害提高" + K("attack").value.P(100f).T() + "，对宠物造成伤害降低" + K("attackPet").value.P(100f).T();

    protected override void PropertyHandle()
    {
        K("attack").baseValue = 2f;
        K("attackPet").baseValue = 0.6f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        if (data.attackRole == role)
        {
            // With attackPet at 0.6 the pet factor is 0.4; with attack at 2 the Player factor is
            // 3.
            if (data.sufferBody.role is Pet) data.attack = data.attack.M(1 - K("attackPet").value);
            if (data.sufferBody.role is Player) data.attack = data.attack.M(1 + K("attack").value);
        }
    }

}
