/*
 * On each hit that this role deals, it adds the target body's hpMax.M(K("attack").value) to the
 * hit's attack, with a base of 0.05.
 */
using Assets.Scripts.Manager.Skill;
using System.Numerics;

[SkillInfo(SkillPartType.Fight, "F100", "F100007", 1)]
public class Skill_F100007 : Skill
{
    public static string Name { get { return "巨人杀手"; } }

    public override string valueTips { get { return "造成伤害时，额外造成最大生命值" + K("attack").value.P(100f).T() + "的额外伤害"; } }

    protected override void PropertyHandle()
    {
        K("attack").baseValue = 0.05f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        // Hits made by other roles that reach OnAttackHit are ignored.
        if (data.attackRole == role)
        {
            data.attack += data.sufferBody.hpMax.M(K("attack").value);
        }
    }
}
