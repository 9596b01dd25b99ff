/*
 * Sets the blockRate role property to 0.05 per level, so level 4 passes 0.2 and the tip shows it.
 */
using static Extension;

public class Skill_L10009 : Skill
{
    public static new string Name { get { return "装备格挡"; } }
    public override string valueTips { get { return "格挡率增加" + T(P(K("blockRate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("blockRate", level * 0.05f);
    }
}
