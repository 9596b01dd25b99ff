/*
 * Sets the rate equal to the level and refreshes skill changes when an owner exists. It then
 * passes the rate to H100000's rate key, so level 1 passes 1, not a fraction.
 */
using static Extension;

public class Skill_L20011 : Skill
{
    public static new string Name { get { return "满血复活"; } }

    public override string valueTips { get { return "复活后恢复" + T(P(K("rate").value)) + "生命值和魔法值"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level;
        if (role != null)
        {
            UpdateSkillChange(role.skillController);
        }
        SetSkillProperty("H100000", "rate", K("rate").value);
    }
}
