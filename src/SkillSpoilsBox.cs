using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The player's card-skill bag: the slots come from the prefab, active ones and passive ones.
/// UpdateSkill names each slot "active" or "passive", gives it its place in its list as id (a
/// skill's index is the slot it was put in), and locks the slots past the bag sizes that the arrow
/// level opens (skillActiveBagCount, skillPassiveBagCount).
/// </summary>
public class SkillSpoilsBox : MonoBehaviour
{
    public class SkillSpoilsBoxEvent : UnityEvent<SkillSelectImage>
    {
    }

    public SkillSpoilsBoxEvent onClick { get; set; } = new SkillSpoilsBoxEvent();

    public List<SkillSelectImage> activeSkillList = new List<SkillSelectImage>();
    public List<SkillSelectImage> passiveSkillList = new List<SkillSelectImage>();

    void Awake()
    {
        foreach (SkillSelectImage ssi in activeSkillList)
        {
            ssi.onMouseClick.AddListener(value => onClick.Invoke(value as SkillSelectImage));
        }
        foreach (SkillSelectImage ssi in passiveSkillList)
        {
            ssi.onMouseClick.AddListener(value => onClick.Invoke(value as SkillSelectImage));
        }
    }

    /// <summary>
    /// Number of skills chosen with Selection.
    /// </summary>
    public int GetSelectionCount
    {
        get
        {
            int count = 0;
            foreach (SkillSelectImage ssi in activeSkillList)
            {
                if (ssi.Selection) count++;
            }
            foreach (SkillSelectImage ssi in passiveSkillList)
            {
                if (ssi.Selection) count++;
            }
            return count;
        }
    }

    public void UpdateSkill()
    {
        Player player = Singleton<PlayerManager>.Instance.player;
        SetSlots(activeSkillList, "active", player.skillCardController.activeSkillList, (int)player.property.skillActiveBagCount.value);
        SetSlots(passiveSkillList, "passive", player.skillCardController.passiveSkillList, (int)player.property.skillPassiveBagCount.value);
    }

    /// <summary>
    /// A skill goes to the slot its index names; one without a free slot of its own takes the first
    /// empty one.
    /// </summary>
    void SetSlots(List<SkillSelectImage> slots, string type, List<Skill> skills, int count)
    {
        Skill[] placed = new Skill[slots.Count];
        List<Skill> rest = new List<Skill>();
        foreach (Skill skill in skills)
        {
            if (skill.index >= 0 && skill.index < placed.Length && placed[skill.index] == null)
                placed[skill.index] = skill;
            else
                rest.Add(skill);
        }
        for (int i = 0; i < placed.Length && rest.Count > 0; i++)
        {
            if (placed[i] == null)
            {
                placed[i] = rest[0];
                rest.RemoveAt(0);
            }
        }
        for (int i = 0; i < slots.Count; i++)
        {
            slots[i].name = type;
            slots[i].id = i.ToString();
            slots[i].isLock = i >= count;
            slots[i].SetSkill(placed[i]);
        }
    }

    public void ClearSelect()
    {
        foreach (SkillSelectImage ssi in activeSkillList) ssi.select = false;
        foreach (SkillSelectImage ssi in passiveSkillList) ssi.select = false;
    }

    public void ClearSelection()
    {
        foreach (SkillSelectImage ssi in activeSkillList) ssi.Selection = false;
        foreach (SkillSelectImage ssi in passiveSkillList) ssi.Selection = false;
    }
}
