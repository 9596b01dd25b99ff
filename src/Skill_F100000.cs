/*
 * Gives the role an invincibility buff lasting K("Time").value seconds (base 2) when it is injured
 * while not cooling. The cooldown base is 6.
 */
using Assets.Scripts.Manager.Skill;
using Assets.Scripts.Manager.Skill.Buffs;

[SkillInfo(SkillPartType.Fight, "F100", "F100000", 1)]
public class Skill_F100000 : Skill
{
    public static string Name { get { return "无敌防御"; } }

    public override string valueTips { get { return "受到伤害时无敌" + SN(K("Time").value.T()) + "秒"; } }

    protected override void PropertyHandle()
    {
        K(K_Cooldown).baseValue = 6;
        K("Time").baseValue = 2;
    }

    protected override void OnInjuredSelf(HurtData data)
    {
        if (!isCooling)
        {
            Buff buff = new Buff(this, K("Time").value);
            buff.SetInvincibility();
            role.buffController.AddBuff(buff);

            // Setting isCooling keeps this method from adding another buff while the flag stays
            // true.
            isCooling = true;
        }
    }
}
