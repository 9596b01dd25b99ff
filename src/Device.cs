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

    // Skills that got levels from this item, with the amount, so Undress removes exactly that.
    Dictionary<Skill, int> m_SkillLevelList = new Dictionary<Skill, int>();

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
    /// add true gives the extra levels to the role's skills that don't have them yet (so it can be
    /// called again after new skills come); false takes every given level back.
    /// </summary>
    public void RefreshSkillHandle(bool add)
    {
        if (!add)
        {
            foreach (var item in m_SkillLevelList) item.Key.levelOriginal -= item.Value;
            m_SkillLevelList.Clear();
            return;
        }
        foreach (var item in skillPropertyDictionary)
        {
            foreach (Skill skill in role.GetSkill(item.Key))
            {
                if (m_SkillLevelList.ContainsKey(skill)) continue;
                skill.levelOriginal += item.Value;
                m_SkillLevelList.Add(skill, item.Value);
            }
        }
    }
}
