using System.Numerics;

public class Skill_L10000 : Skill
{
    public static new string Name { get { return "精良鸡爪"; } }
    public override string valueTips { get { return "额外获得由鸡爪提供的攻击的" + SP("rate"); } }

    /// <summary>
    /// 属性处理
    /// </summary>
    protected override void PropertyHandle()
    {
        // Rate is level × 0.1. It is set before the early return so the tooltip stays valid
        // without a role or equipment.
        K("rate").baseValue = level * 0.1f;
        if (role == null || role.equipController.parts1 == null)
            return;
        BigInteger attack = role.equipController.parts1.propertyDictionaryBig["attack"];
        // The bonus scales by rate, which is level × 0.1. At level 2 this gives 0.2 of
        // the part's attack.
        SetRolePropertyBig("attack", attack.M(K("rate").value));
    }

    /// <summary>
    /// 穿戴装备
    /// </summary>
    /// <param name="equip">Equip.</param>
    protected override void OnDressEquip(Equip equip)
    {
        // Changing equipment re-runs the level update, so the bonus follows the newly worn part.
        UpdateLevel();
    }
}
