/*
 * Sets the perfectBlockRate role property to 0.05 per level, so level 2 passes 0.1, the figure the
 * tip shows.
 */
using static Extension;

public class Skill_L10010 : Skill
{
    public static new string Name { get { return "完美格挡"; } }
    public override string valueTips { get { return "完美格挡率增加" + T(P(K("perfectBlockRate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("perfectBlockRate", level * 0.05f);
    }
}
