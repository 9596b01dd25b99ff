/*
 * Sets the rate to 0.05 per level and refreshes skill changes on the owner's skill controller when
 * an owner exists. It then passes the rate to H100000's pr key, so level 4 passes 0.2.
 */
using static Extension;

public class Skill_L20009 : Skill
{
    public static new string Name { get { return "反复复活"; } }

    public override string valueTips { get { return "广告复活概率提高" + T(P(K("rate").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 0.05f;
        if (role != null)
        {
            UpdateSkillChange(role.skillController);
        }
        SetSkillProperty("H100000", "pr", K("rate").value);
    }
}
