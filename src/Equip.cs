using System.Collections.Generic;
using System.Numerics;

/// <summary>
/// A piece of equipment made by EquipUtils.MakeEquip. propertyLinkData holds the main stats,
/// talentPropertyLinkData the talent stats, of which only talentAmount apply.
/// </summary>
public class Equip : Device
{
    public string name;
    public int parts;
    public int level;
    public bool isEquip;
    /// <summary>
    /// Element of the item ("雷", "火", "冰" or "").
    /// </summary>
    public string attribute = "";
    /// <summary>
    /// Grade 6 items carry a skill that the wearer uses while the item is worn.
    /// </summary>
    public Skill skill;
    public PropertyLinkData talentPropertyLinkData;

    Skill m_DressSkill;

    public Equip()
    {
        talentPropertyLinkData = new PropertyLinkData(this);
    }

    public Dictionary<string, float> propertyDictionary { get { return propertyLinkData.propertyDictionary; } }

    public Dictionary<string, BigInteger> propertyDictionaryBig { get { return propertyLinkData.propertyDictionaryBig; } }

    /// <summary>
    /// How many talent stats are active; set from the equip controller when dressed.
    /// </summary>
    public int talentAmount
    {
        get { return talentPropertyLinkData.propertyAmount; }
        set { talentPropertyLinkData.propertyAmount = value; }
    }

    /// <summary>
    /// Selling price, growing with the square of the grade.
    /// </summary>
    public BigInteger gold { get { return 25 * grade * grade; } }

    public override string explain { get { return string.Format("Lv.{0}", level); } }

    public override void Dress()
    {
        // The equip controller does not hand over its role, so equipment goes on the player.
        if (role == null) role = Singleton<PlayerManager>.Instance.player;
        isEquip = true;
        base.Dress();
        talentAmount = role.equipController.talentAmount;
        DressTalent();
        if (skill != null) m_DressSkill = role.skillEquipController.AddSkill(skill);
    }

    public override void Undress()
    {
        base.Undress();
        UndressTalent();
        if (m_DressSkill != null) role.skillEquipController.RemoveSkill(m_DressSkill);
        m_DressSkill = null;
        isEquip = false;
    }

    public void DressTalent()
    {
        talentPropertyLinkData.SetRole(role);
        talentPropertyLinkData.RefreshRolePropertyHandle(true);
    }

    public void UndressTalent()
    {
        talentPropertyLinkData.RefreshRolePropertyHandle(false);
    }

    /// <summary>
    /// Recomputes the skills that get levels from this item, e.g. after the role learned a talent.
    /// </summary>
    public void UpdateSkillProperty()
    {
        RefreshSkillHandle(true);
    }

    public string InevitableExplain() { return EquipUtils.InevitableExplain(propertyLinkData); }

    public string RandomExplain() { return EquipUtils.RandomExplain(propertyLinkData); }

    public string SkillExplain() { return EquipUtils.SkillExplain(this); }

    public string TalentExplain() { return EquipUtils.TalentExplain(talentPropertyLinkData); }

    public string DifferenceExplain(Equip e) { return EquipUtils.DifferenceExplain(this, e); }
}
