/*
 * Raises the damage this skill's own role deals to pets. On each hit where the attacker is this
 * role and the target is a Pet, the attack grows by attack.M of the attack value.
 */
using System.Numerics;
using UnityEngine;

public class Skill_F100022 : Skill
{
    public static string Name => "宠物杀手";

    public override string valueTips => "对宠物造成伤害提高" + K("attack").value.P(100f).T();

    protected override void PropertyHandle()
    {
        K("attack").baseValue = 3f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        if (data.sufferBody.role is Pet && data.attackRole == role)
        {
            data.attack += data.attack.M(K("attack").value);
        }
    }

}
