using System.Numerics;
using UnityEngine;

public class Skill_F100021 : Skill
{
    public static string Name => "莆系疗法";

    public override string valueTips => "所有敌方受到的治疗效果降低" + K("beCure").value.P(100f).T();

    protected override void PropertyHandle()
    {
        index = 1;
        // The value is negative, so it lowers the healing that the enemies receive. The tip shows
        // the same stored value.
        K("beCure").baseValue = -0.8f;
        cycleTime = 1;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        // Every second, each living enemy gets a 1-second healing cut, renewed under the skill's id.
        foreach (var i in MissionManager.GetAllSurvivalAlly(true))
        {
            Buff buff = new Buff(this, 1);
            buff.id = id;
            buff.SetProperty("beCure", K("beCure").value, false);
            i.buffController.AddBuff(buff);
        }
    }

}
