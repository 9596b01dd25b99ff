/*
 * Every 8 seconds it disarms each living enemy for time seconds, 3 by default, so they cannot
 * attack.
 */
using UnityEngine;

public class Skill_F100031 : Skill
{
    public static string Name => "荒芜领域";

    public override string valueTips => "每8秒使所有敌人缴械，无法攻击，持续" + K("time").value.T() + "秒";

    protected override void PropertyHandle()
    {
        index = 1;
        K("time").baseValue = 3f;
        // The tip also states 8 seconds; keep the two matched.
        cycleTime = 8;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        foreach (var i in MissionManager.GetAllSurvivalAlly(true))
        {
            Buff buff = new Buff(this, K("time").value);
            buff.SetDisarm();
            i.buffController.AddBuff(buff);
        }
    }

}
