/// <summary>
/// Every 8 seconds it silences each living enemy for time seconds, 3 by default, by adding a
/// silence buff to each.
/// </summary>
public class Skill_F100030 : Skill
{
    public static string Name => "寂静领域";

    public override string valueTips => "每8秒使所有敌人沉默，无法使用技能，持续" + K("time").value.T() + "秒";

    protected override void PropertyHandle()
    {
        index = 1;
        K("time").baseValue = 3f;
        // The tip text hard-codes 8, so change it together with cycleTime.
        cycleTime = 8;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        foreach (var i in MissionManager.GetAllSurvivalAlly(true))
        {
            Buff buff = new Buff(this, K("time").value);
            buff.SetSilence();
            i.buffController.AddBuff(buff);
        }
    }

}
