using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Makes the rewards: equip and pet drops when monsters die (by the difficulty's DropData and the
/// player's drop properties), mission spoils after a battle and the spoils of a secret stage.
/// </summary>
public class SpoilsManager : MonoSingleton<SpoilsManager>
{
    public class SpoilsManagerEvent : UnityEvent<SpoilsData> { }
    /// <summary>
    /// Fired with new mission spoils, so their items are given once.
    /// </summary>
    public SpoilsManagerEvent onMissionSpoils { get; set; } = new SpoilsManagerEvent();
    public bool canDropEquip = true;
    public bool canDropPet = true;

    MissionManager mm { get { return MonoSingleton<MissionManager>.Instance; } }
    PlayerManager pm { get { return Singleton<PlayerManager>.Instance; } }

    void Start()
    {
        mm.onMonsterDead.AddListener(MonsterDeadHandle);
    }

    void MonsterDeadHandle(HurtData data)
    {
        Monster monster = data.sufferBody.role as Monster;
        // Summoned monsters drop nothing, as they give no experience.
        if (monster == null || monster.summoning) return;
        bool boss = monster.type == MonsterType.BOSS;
        DropData drop = mm.difficultyData.dropData;
        PlayerProperty p = pm.player.property;
        if (canDropEquip && ((boss ? drop.bossDropChance_Equip : drop.monsterDropChance_Equip) * p.gainEquip.value).R())
            DropEquip(monster);
        if (canDropPet && ((boss ? p.bossDropChancePet.value : p.monsterDropChancePet.value) * p.gainPet.value).R())
            DropPet(monster);
    }

    /// <summary>
    /// Drops an equip at the monster; picking it up gives it to the player.
    /// </summary>
    public void DropEquip(Monster monster)
    {
        Equip equip = EquipUtils.CreateEquip(EquipGrade(monster.type == MonsterType.BOSS), Random.Range(1, 4), pm.player.level);
        Drop drop = CreateDrop("Stage/Prize/DropEquip", monster, Resources.Load<Sprite>(EquipUtils.GetEquipImageUrl(equip.grade, equip.parts)));
        drop.grade = equip.grade;
        drop.obj = equip;
        drop.onDrop.AddListener(o => pm.AddEquip(o as Equip));
    }

    /// <summary>
    /// Drops an unlocked pet at the monster; picking it up gives it to the player.
    /// </summary>
    public void DropPet(Monster monster)
    {
        int grade = PetGrade(monster.type == MonsterType.BOSS);
        string id = RandomPet(grade);
        if (id == null) return;
        Drop drop = CreateDrop("Stage/Prize/DropPet", monster, PetManager.GetPetHead(id));
        drop.grade = grade;
        drop.obj = id;
        drop.onDrop.AddListener(o => pm.AddPet(o as string, 1));
    }

    Drop CreateDrop(string url, Monster monster, Sprite sprite)
    {
        Drop drop = ObjectProp.Instantiate(url, MonoSingleton<SceneManager>.Instance.equipBox).GetComponent<Drop>();
        drop.transform.position = monster.transform.position;
        drop.image.sprite = sprite;
        return drop;
    }

    /// <summary>
    /// Tries grade 6 down to 2 with the difficulty's chances; grade 1 when none hits.
    /// </summary>
    int EquipGrade(bool boss)
    {
        DropData d = mm.difficultyData.dropData;
        float[] rates = boss
            ? new[] { d.bossDropChance_Equip6, d.bossDropChance_Equip5, d.bossDropChance_Equip4, d.bossDropChance_Equip3, d.bossDropChance_Equip2 }
            : new[] { d.monsterDropChance_Equip6, d.monsterDropChance_Equip5, d.monsterDropChance_Equip4, d.monsterDropChance_Equip3, d.monsterDropChance_Equip2 };
        for (int i = 0; i < rates.Length; i++)
        {
            if (rates[i].R()) return 6 - i;
        }
        return 1;
    }

    /// <summary>
    /// One star by the *Pet1 chance, else two stars by the *Pet2 chance, else three stars.
    /// </summary>
    int PetGrade(bool boss)
    {
        PlayerProperty p = pm.player.property;
        if ((boss ? p.bossDropChancePet1.value : p.monsterDropChancePet1.value).R()) return 1;
        if ((boss ? p.bossDropChancePet2.value : p.monsterDropChancePet2.value).R()) return 2;
        return 3;
    }

    string RandomPet(int grade)
    {
        List<string> list = PetManager.GetPetList(grade).FindAll(id => pm.HasUnlockPet(id));
        return list.Count == 0 ? null : list[Random.Range(0, list.Count)];
    }

    /// <summary>
    /// Spoils of the battle phase that just ended: gold by floor (elite x2, boss x5) plus the gold
    /// pool, scaled by gainGold; equip materials and one kind of pet fragment. The items are handed
    /// out through onMissionSpoils.
    /// </summary>
    public SpoilsData CreateMissionSpoils(MissionManager.PhaseType phase)
    {
        int m = phase == MissionManager.PhaseType.BossBattle ? 5 : phase == MissionManager.PhaseType.EliteBattle ? 2 : 1;
        PlayerProperty p = pm.player.property;
        SpoilsData data = new SpoilsData();
        data.gold = (new BigInteger(mm.missionProgress * 10 * m) + mm.goldPool).M(p.gainGold.value);
        data.itemsList["1001"] = Random.Range(1, 4) * m;
        if (phase == MissionManager.PhaseType.BossBattle || (0.1f * m).R())
        {
            data.itemsList["1002"] = m;
        }
        data.itemsList["110" + Random.Range(1, 5)] = new BigInteger(m).M(1 + p.petStuffDrogRate.value);
        onMissionSpoils.Invoke(data);
        return data;
    }

    /// <summary>
    /// Reads saved spoils (a SpoilsData code) without handing the items out again.
    /// </summary>
    public SpoilsData CreateMissionSpoils(string code)
    {
        SpoilsData data = new SpoilsData();
        string[] codes = code.Split('&');
        BigInteger.TryParse(codes[0], out data.gold);
        if (codes.Length > 1)
        {
            foreach (string s in codes[1].Split(';'))
            {
                if (s == "") continue;
                string[] item = s.Split(',');
                data.itemsList[item[0]] = BigInteger.Parse(item[1]);
            }
        }
        return data;
    }

    /// <summary>
    /// Spoils of a won secret stage: one boss-grade equip per three stages (rounded up), and an
    /// unlocked pet by the boss pet chance.
    /// </summary>
    public SpoilsMissionData MissionSpoils()
    {
        SpoilsMissionData data = new SpoilsMissionData();
        for (int i = 0; i < (mm.currentSecretSceneProgress + 2) / 3; i++)
        {
            data.equips.Add(EquipUtils.CreateEquip(EquipGrade(true), Random.Range(1, 4), pm.player.level));
        }
        PlayerProperty p = pm.player.property;
        if ((p.bossDropChancePet.value * p.gainPet.value).R())
        {
            string id = RandomPet(PetGrade(true));
            if (id != null)
            {
                // Only shown in the spoils panel; the player gets a new pet of this model.
                Pet pet = RoleFactory.GetPet(id, 1);
                pet.gameObject.SetActive(false);
                data.pets.Add(pet);
            }
        }
        return data;
    }
}
