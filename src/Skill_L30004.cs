/*
 * Sets the arrowAddGradeRate5 role property to 0.2 per level, so level 3 passes 0.6, shown in the
 * tip.
 */
using static Extension;

public class Skill_L30004 : Skill
{
    public static new string Name { get { return "提高高星技能出现"; } }
    public override string valueTips { get { return "5星技能出现概率提高" + T(P(K("arrowAddGradeRate5").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("arrowAddGradeRate5", level * 0.2f);
    }
}
