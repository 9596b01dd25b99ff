/*
 * Passes maxMP at 0.15 per level with the third argument true, so level 2 passes 0.3.
 */
using static Extension;

public class Skill_L30000 : Skill
{
    public static new string Name { get { return "提高最大魔法值"; } }
    public override string valueTips { get { return "提高最大魔法值" + T(P(K("maxMP").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("maxMP", level * 0.15f, true);
    }
}
