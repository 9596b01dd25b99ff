/*
 * Gives a monster a repeating shot in Common missions. It fires automatically after a random start
 * delay, and each use shoots a ray above the player and rolls a new cooldown.
 */
using System;
using UnityEngine;

public class Skill_F100025 : Skill
{
    public static string Name => "弹药充足";

    public override string valueTips => "所有怪物获得射击能力";

    protected override void PropertyHandle()
    {
        autoUse = true;
        // Int Range excludes its top, so the cooldown is 10 to 14 seconds and the offset below is
        // -50 to 49.
        K(K_Cooldown).baseValue = UnityEngine.Random.Range(10, 15);
        autoUseDelayTime = UnityEngine.Random.Range(0, 15);
    }

    protected override void UseHandle()
    {
        if (MissionManager.Instance.sceneType == MissionSceneType.Common)
        {
            (role.attackController as ShootBulletController).ShootRayHandle(Singleton<PlayerManager>.Instance.player.mainBody.effectPoint + new Vector3(UnityEngine.Random.Range(-50, 50), 230f, 0), speed: 600f);
            // In other scene types nothing fires and the cooldown is not re-rolled.
            K(K_Cooldown).baseValue = UnityEngine.Random.Range(10, 15);
        }
    }

}
