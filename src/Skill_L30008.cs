/*
 * Sets the inheritSkillAmount role property to the skill level, so level 2 passes 2, and the tip
 * shows that.
 */
using static Extension;

public class Skill_L30008 : Skill
{
    public static new string Name { get { return "技能继承数量提高"; } }
    public override string valueTips { get { return "技能继承数量提高" + T(K("inheritSkillAmount").value); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("inheritSkillAmount", level);
    }
}
