/// <summary>
/// Sets the equipSkillLevel role property equal to the skill level, so level 3 passes 3.
/// </summary>
public class Skill_L10004 : Skill
{
    public static new string Name { get { return "强化特效"; } }
    public override string valueTips { get { return "装备技能等级额外提高" + S("equipSkillLevel"); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("equipSkillLevel", level);
    }
}
