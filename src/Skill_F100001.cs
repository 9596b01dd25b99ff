/*
 * Gives the role a SetQuicken(5) buff lasting K("Time").value seconds (base 2.5) when it is
 * injured while not cooling. The cooldown base is 5.
 */
using Assets.Scripts.Manager.Skill;
using Assets.Scripts.Manager.Skill.Buffs;

[SkillInfo(SkillPartType.Fight, "F100", "F100001", 1)]
public class Skill_F100001 : Skill
{
    public static string Name { get { return "弹射起步"; } }

    public override string valueTips { get { return "受到伤害时加速" + SN(K("Time").value.T()) + "秒"; } }

    protected override void PropertyHandle()
    {
        K(K_Cooldown).baseValue = 5;
        K("Time").baseValue = 2.5f;
    }

    protected override void OnInjuredSelf(HurtData data)
    {
        if (!isCooling)
        {
            Buff buff = new Buff(this, K("Time").value);
            // The buff id is uniqueID and id joined by an underscore.
            buff.id = uniqueID + "_" + id;
            buff.SetQuicken(5);
            role.buffController.AddBuff(buff);

            // Setting isCooling keeps further injuries from adding buffs while the flag stays
            // true.
            isCooling = true;
        }
    }
}
