/*
 * Sets the gainEquip role property to 0.5 per level, so level 3 passes 1.5, as the tip shows.
 */
using static Extension;

public class Skill_L10011 : Skill
{
    public static new string Name { get { return "装备掉落"; } }
    public override string valueTips { get { return "装备掉落增加" + T(P(K("gainEquip").value)); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("gainEquip", level * 0.5f);
    }
}
