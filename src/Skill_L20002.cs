/*
 * Sets the missionAppearEyeRate role property to 0.01 per level, so level 5 passes 0.05, the
 * figure the tip displays.
 */
using static Extension;

/// <summary>
/// 祈求未知
/// </summary>
public class Skill_L20002 : Skill
{
    public static new string Name { get { return "祈求未知"; } }

    public override string valueTips { get { return "全知之眼概率提高" + T(P(K("missionAppearEyeRate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("missionAppearEyeRate", level * 0.01f);
    }
}
