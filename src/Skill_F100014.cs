/*
 * Applies moveSpeed 1.5 with the third SetRoleProperty argument true, as F100002 does for critical
 * stats. The tooltip shows it through P(100f).
 */
using Assets.Scripts.Manager.Skill;
using Assets.Scripts.Manager.Skill.Buffs;

[SkillInfo(SkillPartType.Fight, "F100", "F100014", 1)]
public class Skill_F100014 : Skill
{
    public static string Name { get { return "速度狂魔"; } }

    public override string valueTips { get { return "移动速度提高" + K("moveSpeed").value.P(100f).T(); } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("moveSpeed", 1.5f, true);
    }
}
