/*
 * A sniping monster skill for Common missions only. After a start delay of 0 to 4 seconds it fires
 * a ray at 600 speed toward a point 230 above the player.
 */
using System;
using UnityEngine;

public class Skill_M200001 : Skill
{
    public static string Name => "狙击";

    public override string valueTips => "狙击";

    protected override void PropertyHandle()
    {
        autoUse = true;
        // Int Range gives a cooldown of 10 to 14 seconds.
        K(K_Cooldown).baseValue = UnityEngine.Random.Range(10, 15);
        autoUseDelayTime = UnityEngine.Random.Range(0, 5);
    }

    protected override void UseHandle()
    {
        if (MissionManager.Instance.sceneType == MissionSceneType.Common)
        {
            (role.attackController as ShootBulletController).ShootRayHandle(Singleton<PlayerManager>.Instance.player.mainBody.effectPoint + new Vector3(UnityEngine.Random.Range(-50, 50), 230f, 0), speed: 600f);
            // A fresh cooldown is drawn after each shot; other scene types keep the old one.
            K(K_Cooldown).baseValue = UnityEngine.Random.Range(10, 15);
        }
    }

}
