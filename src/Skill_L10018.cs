/*
 * Passes defense at 0.02 per level with the third argument true, so level 5 passes 0.1.
 */
using static Extension;

public class Skill_L10018 : Skill
{
    public static new string Name { get { return "坚硬羽毛"; } }
    public override string valueTips { get { return "防御力增加" + T(P(K("defense").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("defense", level * 0.02f,true);
    }
}
