/*
 * Sets the missionAppearTrainingRate role property to 0.01 per level, so level 3 passes 0.03,
 * which the tip displays.
 */
using static Extension;

/// <summary>
/// 无限练功
/// </summary>
public class Skill_L20004 : Skill
{
    public static new string Name { get { return "无限练功"; } }

    public override string valueTips { get { return "练功房概率提高" + T(P(K("missionAppearTrainingRate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("missionAppearTrainingRate", level * 0.01f);
    }
}
