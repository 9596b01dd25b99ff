/*
 * Sets the rateEquip6 role property to 0.2 per level, so level 5 passes 1.0, as the tip shows.
 */
using static Extension;

public class Skill_L10012 : Skill
{
    public static new string Name { get { return "精良掉落"; } }
    public override string valueTips { get { return "红色装备掉落增加" + T(P(K("rateEquip6").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("rateEquip6", level * 0.2f);
    }
}
