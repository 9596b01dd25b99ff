/*
 * Sets the arrowMaxLevel role property to 2 per level, so level 3 passes 6, which the tip shows.
 */
using static Extension;

public class Skill_L30005 : Skill
{
    public static new string Name { get { return "提高箭头上限"; } }
    public override string valueTips { get { return "箭头上限提高" + T(K("arrowMaxLevel").value); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("arrowMaxLevel", level * 2f);
    }
}
