/*
 * Sets the rate equal to the level and refreshes skill changes when an owner exists. It then
 * passes the rate to H100000's time key, so level 2 passes 2 seconds.
 */
using static Extension;

public class Skill_L20010 : Skill
{
    public static new string Name { get { return "复活无敌"; } }
    public override string valueTips { get { return "复活后无敌时间提高" + T(K("rate").value) + "秒"; } }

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
        SetSkillProperty("H100000", "time", K("rate").value);
    }
}
