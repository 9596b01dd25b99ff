using System.Collections.Generic;

/// <summary>
/// Base of wearable items (Rune, Equip): stat bonuses kept in a PropertyLinkData and skill level
/// bonuses by skill id. Dress applies both to role, Undress takes them back.
/// </summary>
public class Device
{
    public string id;
    /// <summary>
    /// Saved form of the item (rune code or EquipVO json).
    /// </summary>
    public string code;
    public int grade;
    public Role role;
    public PropertyLinkData propertyLinkData;
    /// <summary>
    /// Skill id to extra levels given to the role's skills with that id while worn.
    /// </summary>
    public Dictionary<string, int> skillPropertyDictionary = new Dictionary<string, int>();

    // Whether the skill level bonuses are on role's model now, so they are added and taken back
    // in pairs.
    bool m_SkillDress;

    public Device()
    {
        propertyLinkData = new PropertyLinkData(this);
    }

    public virtual string explain { get { return ""; } }

    public void SetSkillPropertyHandle(string skillId, int level)
    {
        skillPropertyDictionary[skillId] = level;
    }

    public virtual void Dress()
    {
        propertyLinkData.SetRole(role);
        // Every stat of the item counts; only the talent data of Equip is limited.
        propertyLinkData.propertyAmount = propertyLinkData.propertyDictionary.Count;
        propertyLinkData.RefreshRolePropertyHandle(true);
        RefreshSkillHandle(true);
    }

    public virtual void Undress()
    {
        propertyLinkData.RefreshRolePropertyHandle(false);
        RefreshSkillHandle(false);
    }

    /// <summary>
    /// add true puts the extra levels on role's model (BaseRoleModel.skillExtra, by skill id),
    /// false takes them back; either way the role's skills with those ids are recomputed, so a
    /// second true only refreshes them (e.g. after the role learned a new skill).
    /// </summary>
    public void RefreshSkillHandle(bool add)
    {
        foreach (var item in skillPropertyDictionary)
        {
            if (add != m_SkillDress) role.model.SetSkillExtra(item.Key, add ? item.Value : -item.Value);
            foreach (Skill skill in role.GetSkill(item.Key)) skill.UpdateLevel();
        }
        m_SkillDress = add;
    }
}
