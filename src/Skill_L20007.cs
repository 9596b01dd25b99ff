/*
 * Sets the missionAppearSkillShopRate role property to 0.01 per level, so level 2 passes 0.02, the
 * figure the tip shows.
 */
using static Extension;

/// <summary>
/// 技能商店
/// </summary>
public class Skill_L20007 : Skill
{
    public static new string Name { get { return "技能商店"; } }
    public override string valueTips { get { return "有" + T(P(K("missionAppearSkillShopRate").value)) + "的概率出现技能商店"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("missionAppearSkillShopRate", level * 0.01f);
    }
}
