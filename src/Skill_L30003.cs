/// <summary>
/// Sets the arrowGrade role property to the skill level, so level 2 passes 2 and the tip shows it.
/// </summary>
public class Skill_L30003 : Skill
{
    public static new string Name { get { return "提高箭头品质"; } }
    public override string valueTips { get { return "提高高星级技能出现等级" + S("arrowGrade"); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("arrowGrade", level);
    }
}
