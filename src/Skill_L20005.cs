/*
 * Sets the commonMissionDropArtifactRate role property to 0.01 per level, so level 4 passes 0.04,
 * and the tip shows that value.
 */
using static Extension;

/// <summary>
/// 神器掉落
/// </summary>
public class Skill_L20005 : Skill
{
    public static new string Name { get { return "神器掉落"; } }

    public override string valueTips { get { return "普通关卡掉落神器概率" + T(P(K("commonMissionDropArtifactRate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("commonMissionDropArtifactRate", level * 0.01f);
    }
}
