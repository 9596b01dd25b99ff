/*
 * Sets the inheritArtifactAmount role property to the skill level, so level 3 passes 3, which the
 * tip displays.
 */
using static Extension;

/// <summary>
/// 正统神器
/// </summary>
public class Skill_L20001 : Skill
{
    public static new string Name { get { return "正统神器"; } }

    public override string valueTips { get { return "重新开始可以随机继承" + T(K("inheritArtifactAmount").value) + "个神器"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("inheritArtifactAmount", level);
    }
}
