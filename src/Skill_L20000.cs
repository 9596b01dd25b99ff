/*
 * Sets the fieldArtifactAmount role property to the skill level, so level 2 passes 2. The tip
 * displays that amount.
 */
using static Extension;

/// <summary>
/// 多重选择
/// </summary>
public class Skill_L20000 : Skill
{
    public static new string Name { get { return "多重选择"; } }

    public override string valueTips { get { return "神器额外选择栏位增加" + T(K("fieldArtifactAmount").value) + "个"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("fieldArtifactAmount", level);
    }
}
