/// <summary>
/// Sets the equipAttributeAmount role property to the skill level; when used, it has the
/// PlayerManager singleton refresh the equipment talent amount, and only when a player exists.
/// </summary>
public class Skill_L10003 : Skill
{
    public static new string Name { get { return "强化词条"; } }
    public override string valueTips { get { return "装备额外获得" + S("equipAttributeAmount") + "条属性"; } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        SetRoleProperty("equipAttributeAmount", level);
    }

    /// <summary>
    /// 使用属性处理
    /// </summary>
    protected override void UsePropertyHandle()
    {
        if (Singleton<PlayerManager>.Instance.player != null)
        {
            Singleton<PlayerManager>.Instance.UpdateEquipTalentAmount();
        }
    }
}
