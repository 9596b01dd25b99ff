/*
 * A healing skill used automatically after a 1 or 2 second delay, with a 5-second cooldown. On a
 * hit it applies SE.healingTarget to every body in bodyList.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class Skill_M100007 : Skill
{
    public static string Name => "治疗";

    public override string valueTips => "治疗";

    protected override void PropertyHandle()
    {
        autoUse = true;
        autoUseDelayTime = UnityEngine.Random.Range(1, 3);
        K(K_Cooldown).baseValue = 5f;
        K("hp").baseValue = 0.3f;
        // Init receives hp's value once, at setup, 0.3 by default.
        SE.healingTarget.Init(K("hp").value);
    }

    protected override void OnAttackHit(HurtData data)
    {
        foreach (var i in bodyList)
        {
            SE.healingTarget.Use(i);
        }
    }
}
