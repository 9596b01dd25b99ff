/*
 * Adds attack, with the true flag, equal to the rate times the player's deviceRole level. The rate
 * is 0.01 per level, and arrow level-ups call UpdateLevel. Without a player only the rate is set.
 * Level 2 at deviceRole level 10 passes 0.2.
 */
using static Extension;

public class Skill_L30009 : Skill
{
    public static new string Name { get { return "元素冲击"; } }
    public override string valueTips { get { return "箭头每升一级提高攻击力" + T(P(K("rate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 0.01f;
        if (player == null)
            return;
        SetRoleProperty("attack", K("rate").value * player.deviceRole.level, true);
    }
    /// <summary>
    /// 玩家升级
    /// </summary>
    protected override void OnPlayerArrowLeveUp()
    {
        UpdateLevel();
    }
}
