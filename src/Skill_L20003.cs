/*
 * Sets the missionAppearEliteRate role property to 0.01 per level, so level 10 passes 0.1, which
 * the tip then displays.
 */
using static Extension;

/// <summary>
/// 渴望战斗
/// </summary>
public class Skill_L20003 : Skill
{
    public static new string Name { get { return "渴望战斗"; } }

    public override string valueTips { get { return "精英房概率提高" + T(P(K("missionAppearEliteRate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("missionAppearEliteRate", level * 0.01f);
    }
}
