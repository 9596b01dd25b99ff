/*
 * A defense buff used automatically after a 1 or 2 second delay, with a 5-second cooldown. On a
 * hit, each body in bodyList gains def, 200, for time, 10 seconds.
 */
using System;
using UnityEngine;

public class Skill_M100008 : Skill
{
    public static string Name => "增加防御";

    public override string valueTips => "增加防御";

    protected override void PropertyHandle()
    {
        autoUse = true;
        // Int Range excludes 3, so the delay is either 1 or 2 seconds.
        autoUseDelayTime = UnityEngine.Random.Range(1, 3);
        K(K_Cooldown).baseValue = 5f;
        K("def").baseValue = 200f;
        K("time").baseValue = 10f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        foreach (var i in bodyList)
        {
            Buff buff = new Buff(this, K("time").value);
            buff.SetDefense(K("def").value);
            i.buffController.AddBuff(buff);
        }
    }
}
