/*
 * Sets the rate to 2 per level and refreshes skill changes on the owner's skill controller when an
 * owner exists. It then passes the rate to the time key of skill L10013.
 */
using static Extension;

public class Skill_L10014 : Skill
{
    public static new string Name { get { return "金鸡戒律"; } }
    public override string valueTips { get { return "黄金鸡毛持续延长" + T(K("rate").value) + "秒"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 2f;
        if (role != null)
        {
            UpdateSkillChange(role.skillController);
        }
        SetSkillProperty("L10013", "time", K("rate").value);
    }
}
