/*
 * A looping cycle (cycleTime 1) gives every unit from GetAllSurvivalAlly(true) a 1-second buff.
 * The buff applies the attackSpeed and moveSpeed K values, each -0.5 at base, with the flag true.
 */
using Assets.Scripts.Manager.Skill.Buffs;

[SkillInfo(SkillPartType.Fight, "F100", "F100011", 1)]
public class Skill_F100011 : Skill
{
    public static string Name { get { return "冰雪风暴"; } }

    /// <summary>
    /// The tooltip reads only attackSpeed, and moveSpeed shares the same base value.
    /// </summary>
    public override string valueTips { get { return "所有敌方的攻击速度和移动速度降低" + K("attackSpeed").value.P(100f).T(); } }

    protected override void PropertyHandle()
    {
        index = 1;

        K("attackSpeed").baseValue = -.5f;
        K("moveSpeed").baseValue = -.5f;

        cycleTime = 1;

        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        foreach (var i in MissionManager.GetAllSurvivalAlly(true))
        {
            // The buff length of 1 equals cycleTime, so each new buff lasts one cycle.
            Buff buff = new Buff(this, 1);
            buff.SetProperty("attackSpeed", K("attackSpeed").value, true);
            buff.SetProperty("moveSpeed", K("moveSpeed").value, true);

            i.buffController.AddBuff(buff);
        }
    }
}
