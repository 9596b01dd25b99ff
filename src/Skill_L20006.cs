/*
 * Computes the rate as 0.2 per level and passes that same value to both battleRecoverHP and
 * battleRecoverMP. At level 3 each receives about 0.6.
 */
using static Extension;

/// <summary>
/// 战后恢复
/// </summary>
public class Skill_L20006 : Skill
{
    public static new string Name { get { return "战后恢复"; } }
    public override string valueTips { get { return "战斗结束后恢复" + T(P(K("rate").value)) + "的生命值和魔法值"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = 0.2f * level;
        SetRoleProperty("battleRecoverHP", K("rate").value);
        SetRoleProperty("battleRecoverMP", K("rate").value);
    }
}
