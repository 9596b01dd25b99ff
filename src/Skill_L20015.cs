/*
 * Sets the trainingMissionDropArtifactRate role property to 0.2 per level, so level 5 passes 1.0,
 * the figure shown in the tip.
 */
using static Extension;

public class Skill_L20015 : Skill
{
    public static new string Name { get { return "练功房神器"; } }
    public override string valueTips { get { return "练功房结束有" + T(P(K("trainingMissionDropArtifactRate").value)) + "获得神器"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("trainingMissionDropArtifactRate", level * 0.2f);
    }
}
