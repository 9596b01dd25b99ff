/*
 * Self-destruct. After autoUseDelayTime, 5 seconds, the monster kills itself, plays a large fire
 * effect, hurts all living enemies by attack, 5, and shakes the camera.
 */
using UnityEngine;

public class Skill_M100002 : Skill
{
    public static string Name => "定时自爆";

    public override string valueTips => autoUseDelayTime.T() + "秒后自爆，对所有敌人造成" + K("attack").value.P(100f).T() + "伤害。";

    protected override void PropertyHandle()
    {
        autoUse = true;
        autoUseDelayTime = 5;
        K("attack").baseValue = 5;
        K("time").baseValue = 1;
    }

    protected override void UseHandle()
    {
        // The body takes its full hpMax and then Dead is called, so it is dead before the blast
        // damage is dealt.
        role.mainBody.Hurt(role.mainBody.hpMax, 0, 0, null, null, null);
        role.mainBody.Dead();
        CreateEffect(Effect.MapBoomFire, role.mainBody.effectPoint, 0.5f).transform.localScale = new Vector3(30f, 30f, 30f);
        Hurt(MissionManager.GetAllSurvivalAlly(true), K("attack").value);
        ShakeCamera.Shake(3f);
    }
}
