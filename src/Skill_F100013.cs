/*
 * A looping cycle of 5 seconds gives the role a 2-second invincibility buff each time. Both
 * numbers are literals, not K values, so the tooltip hard-codes them too.
 */
using Assets.Scripts.Manager.Skill;
using Assets.Scripts.Manager.Skill.Buffs;

[SkillInfo(SkillPartType.Fight, "F100", "F100013", 1)]
public class Skill_F100013 : Skill
{
    public static string Name { get { return "反复无敌"; } }

    public override string valueTips { get { return "每" + 5f.T() + "秒获得" + 2f.T() + "秒无敌"; } }

    protected override void PropertyHandle()
    {
        cycleTime = 5f;
        isCycleLoop = true;
    }

    protected override void CycleLoop()
    {
        // A 2-second buff every 5 seconds, as the tooltip shows.
        Buff buff = new Buff(this, 2);
        buff.SetInvincibility();
        role.buffController.AddBuff(buff);
    }
}
