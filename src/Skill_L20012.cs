/*
 * Sets the handupIntoTrainingRate role property to 0.02 per level, so level 5 passes 0.1, the
 * value the tip shows.
 */
using static Extension;

/// <summary>
/// 挂机练功房
/// </summary>
public class Skill_L20012 : Skill
{
    public static new string Name { get { return "挂机练功房"; } }
    public override string valueTips { get { return "挂机有" + T(P(K("handupIntoTrainingRate").value)) + "进入练功房"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("handupIntoTrainingRate", level * 0.02f);
    }
}
