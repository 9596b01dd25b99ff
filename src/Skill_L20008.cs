/*
 * Sets the skillShopGrade role property to the skill level, so level 2 passes 2. The tip reads the
 * same key back.
 */
using static Extension;

/// <summary>
/// 强化技能商店
/// </summary>
public class Skill_L20008 : Skill
{
    public static new string Name { get { return "强化技能商店"; } }
    public override string valueTips { get { return "技能商店等级提高" + T(K("skillShopGrade").value); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("skillShopGrade", level);
    }
}
