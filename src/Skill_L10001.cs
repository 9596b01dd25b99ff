public class Skill_L10001 : Skill
{
    public static new string Name { get { return "精良鸡毛"; } }
    public override string valueTips { get { return "额外获得由鸡毛提供的防御的" + SP("rate"); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        // Rate is level × 0.1 and is set before the early return so the tooltip still works.
        K("rate").baseValue = level * 0.1f;
        if (role == null || role.equipController.parts2 == null)
            return;
        // Defense is cast to int before scaling, which drops any fraction. The factor is the
        // rate, so level 3 gives 0.3.
        int defense = (int)role.equipController.parts2.propertyDictionary["defense"];
        SetRoleProperty("defense", defense * K("rate").value);
    }
    /// <summary>
    /// 穿戴装备
    /// </summary>
    /// <param name="equip">Equip.</param>
    protected override void OnDressEquip(Equip equip)
    {
        UpdateLevel();
    }
}
