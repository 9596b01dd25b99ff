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

    bool IsUnlock(string id)
    {
        return PetManager.petIdList.Contains(id) ? Singleton<PlayerManager>.Instance.HasUnlockPet(id) : Singleton<PlayerManager>.Instance.HasUnlockSkill(id);
    }

    /// <summary>
    /// Items of the chest already unlocked.
    /// </summary>
    public int GetCountCurrent(TreasureData data)
    {
        return data.all.Count(IsUnlock);
    }

    public int GetCountMax(TreasureData data)
    {
        return data.all.Count();
    }

    /// <summary>
    /// Up to three random locked items of the chest to choose one from, padded with "" to three;
    /// empty when everything is unlocked or the chest is unknown.
    /// </summary>
    public List<string> GetBuyData(string id)
    {
        List<string> list = new List<string>();
        TreasureData data = GetData(id);
        if (data == null) return list;
        List<string> locked = data.all.Where(s => !IsUnlock(s)).ToList();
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
