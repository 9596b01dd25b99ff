using System.Numerics;

public class Skill_L10002 : Skill
{
    public static new string Name { get { return "精良鸡冠"; } }
    public override string valueTips { get { return "额外获得由鸡冠提供生命的" + SP("rate"); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        // Rate is level × 0.1 and is set before the early return so the tooltip still works.
        K("rate").baseValue = level * 0.1f;
        if (role == null || role.equipController.parts3 == null)
            return;
        BigInteger maxHP = role.equipController.parts3.propertyDictionaryBig["maxHP"];
        // Max HP scales by rate. At level 2 this adds 0.2 of the part's maxHP.
        SetRolePropertyBig("maxHP", maxHP.M(K("rate").value));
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
