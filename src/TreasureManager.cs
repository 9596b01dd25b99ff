using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Treasure chests of the store, bought with soul stones, and the random card skills offered after
/// a common battle. Chest "1" holds everything that starts locked (config chest value not 0).
/// </summary>
public class TreasureManager : Singleton<TreasureManager>
{
    public class TreasureData
    {
        public string id;
        public string[] ability;
        public string[] artifact;
        public string[] eyes;
        public string[] card;
        public string[] pet;

        public IEnumerable<string> all { get { return ability.Concat(artifact).Concat(eyes).Concat(card).Concat(pet); } }
    }

    public class TreasureManagerEvent : UnityEvent { }
    /// <summary>
    /// Fired each time the common mission skills are drawn.
    /// </summary>
    public TreasureManagerEvent onGetCommonMissionSkill { get; set; } = new TreasureManagerEvent();

    /// <summary>
    /// Number of items offered to choose from in one purchase.
    /// </summary>
    const int buyCount = 3;

    Dictionary<string, TreasureData> m_DataList;

    /// <summary>
    /// Built on first use, after the skill and pet configs are loaded. Unknown ids give null.
    /// </summary>
    public TreasureData GetData(string id)
    {
        if (m_DataList == null)
        {
            string[] Chest(List<string> list) { return list.Where(s => SkillManager.GetSkillData(s) != null && SkillManager.GetSkillData(s).chest != 0).ToArray(); }
            m_DataList = new Dictionary<string, TreasureData>();
            m_DataList["1"] = new TreasureData
            {
                id = "1",
                ability = Chest(SkillManager.abilityList),
                artifact = Chest(SkillManager.artifactList),
                eyes = Chest(SkillManager.eyesList),
                card = Chest(SkillManager.cardList),
                pet = PetManager.petChest1.ToArray()
            };
        }
        TreasureData data;
        m_DataList.TryGetValue(id, out data);
        return data;
    }

    /// <summary>
    /// Unlock levels an item can take: a pet once, a skill up to its chest level (once where that is unbounded).
    /// </summary>
    int MaxLevel(string id)
    {
        if (PetManager.petIdList.Contains(id)) return 1;
        int level = SkillManager.GetSkillData(id).chestLevel;
        return level == int.MaxValue ? 1 : level;
    }

    int UnlockLevel(string id)
    {
        PlayerManager pm = Singleton<PlayerManager>.Instance;
        return PetManager.petIdList.Contains(id) ? (pm.HasUnlockPet(id) ? 1 : 0) : Mathf.Min(pm.GetUnlockSkillLevel(id), MaxLevel(id));
    }

    /// <summary>
    /// Unlock levels of the chest already taken.
    /// </summary>
    public int GetCountCurrent(TreasureData data)
    {
        return data.all.Sum(UnlockLevel);
    }

    public int GetCountMax(TreasureData data)
    {
        return data.all.Sum(MaxLevel);
    }

    /// <summary>
    /// Up to three random items of the chest below their maximum unlock level to choose one from,
    /// padded with "" to three; empty when everything is at its maximum or the chest is unknown.
    /// </summary>
    public List<string> GetBuyData(string id)
    {
        List<string> list = new List<string>();
        TreasureData data = GetData(id);
        if (data == null) return list;
        List<string> locked = data.all.Where(s => UnlockLevel(s) < MaxLevel(s)).ToList();
        while (locked.Count > 0 && list.Count < buyCount)
        {
            int index = Random.Range(0, locked.Count);
            list.Add(locked[index]);
            locked.RemoveAt(index);
        }
        while (list.Count > 0 && list.Count < buyCount) list.Add("");
        return list;
    }

    /// <summary>
    /// count card skills drawn by the device's grade rates (SkillManager.GetRandomSkill1).
    /// </summary>
    public List<Skill> GetCommonMissionSkill(int count)
    {
        List<Skill> list = new List<Skill>();
        for (int i = 0; i < count; i++)
        {
            list.Add(SkillManager.GetRandomSkill1());
        }
        onGetCommonMissionSkill.Invoke();
        return list;
    }
}
