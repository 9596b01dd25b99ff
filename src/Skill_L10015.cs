/*
 * Sets the rate to 0.2 per level and refreshes skill changes when an owner exists. It then passes
 * the rate to L10013's hpRate key, which L10013 compares with the HP ratio. Level 2 passes 0.4.
 */
using static Extension;

public class Skill_L10015 : Skill
{
    public static new string Name { get { return "濒死反击"; } }
    public override string valueTips { get { return "生命值低于" + T(P(K("rate").value)) + "时，自动触发黄金鸡毛"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        K("rate").baseValue = level * 0.2f;
        if (role != null)
        {
            UpdateSkillChange(role.skillController);
        }
        SetSkillProperty("L10013", "hpRate", K("rate").value);
    }
}
