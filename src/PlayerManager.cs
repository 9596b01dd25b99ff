using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using BigInteger = System.Numerics.BigInteger;

/// <summary>
/// Game state of the player: currencies and items, pets, equipment, skill pools, unlocks and
/// talents. Skills, stats and equipment slots live on the Player that SceneManager hands over
/// (SetPlayer); the controllers are forwarded from it. Every change is announced through an event,
/// and GameManager mirrors those events into PlayerPrefs using the code strings below.
/// </summary>
public class PlayerManager : Singleton<PlayerManager>
{
    public class PlayerManagerEvent : UnityEvent { }
    public class PlayerManagerStringEvent : UnityEvent<string> { }
    public class PlayerManagerItemEvent : UnityEvent<string, BigInteger> { }
    public class PlayerManagerPetEvent : UnityEvent<Pet[]> { }
    public class PlayerManagerEquipEvent : UnityEvent<Equip> { }
    public class PlayerManagerEquipsEvent : UnityEvent<Equip[]> { }
    public class PlayerManagerSkillEvent : UnityEvent<Skill> { }

    public PlayerManagerEvent onInitPlayer { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onLevelChange { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onExpChange { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onHpChange { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onMpChange { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onDead { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onGoldChange { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onGoldShortage { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onSoulStoneChange { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onItemChange { get; set; } = new PlayerManagerEvent();
    public PlayerManagerItemEvent onUpdate { get; set; } = new PlayerManagerItemEvent();
    public PlayerManagerEvent onEgg1Change { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onEgg2Change { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onEgg3Change { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onEgg4Change { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onCardChangeCountChange { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onDeviceLevelChange { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onTalentChange { get; set; } = new PlayerManagerEvent();

    public PlayerManagerStringEvent onUpdateSkill { get; set; } = new PlayerManagerStringEvent();
    public PlayerManagerStringEvent onUpdateCardSkill { get; set; } = new PlayerManagerStringEvent();
    public PlayerManagerStringEvent onUpdateArtifactSkill { get; set; } = new PlayerManagerStringEvent();
    public PlayerManagerStringEvent onUpdateAbilitySkill { get; set; } = new PlayerManagerStringEvent();
    public PlayerManagerStringEvent onUpdateEyeSkill { get; set; } = new PlayerManagerStringEvent();
    public PlayerManagerStringEvent onUpdateArrowSkill { get; set; } = new PlayerManagerStringEvent();
    public PlayerManagerStringEvent onUpdateTodoSkill { get; set; } = new PlayerManagerStringEvent();
    public PlayerManagerStringEvent onUpdatePoolSkill { get; set; } = new PlayerManagerStringEvent();
    public PlayerManagerStringEvent onSynthesisSkillComplete { get; set; } = new PlayerManagerStringEvent();
    public PlayerManagerStringEvent onUnlockSkill { get; set; } = new PlayerManagerStringEvent();
    public PlayerManagerStringEvent onUnlockPet { get; set; } = new PlayerManagerStringEvent();

    public PlayerManagerPetEvent onAddPet { get; set; } = new PlayerManagerPetEvent();
    public PlayerManagerPetEvent onRemovePet { get; set; } = new PlayerManagerPetEvent();
    public PlayerManagerPetEvent onPetFight { get; set; } = new PlayerManagerPetEvent();
    public PlayerManagerPetEvent onPetLock { get; set; } = new PlayerManagerPetEvent();
    public PlayerManagerPetEvent onPetExpChange { get; set; } = new PlayerManagerPetEvent();
    public PlayerManagerPetEvent onSynthesisPet { get; set; } = new PlayerManagerPetEvent();
    public PlayerManagerEvent onPetFull { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onSynthesisPetLevelError { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onPetSave { get; set; } = new PlayerManagerEvent();
    public PlayerManagerEvent onPetFragmentSave { get; set; } = new PlayerManagerEvent();
    public PlayerManagerSkillEvent onPetSkillChange { get; set; } = new PlayerManagerSkillEvent();
    public PlayerManagerEvent onPetSkillSave { get; set; } = new PlayerManagerEvent();

    public PlayerManagerEquipEvent onAddEquip { get; set; } = new PlayerManagerEquipEvent();
    public PlayerManagerEquipEvent onDressEquip { get; set; } = new PlayerManagerEquipEvent();
    public PlayerManagerEquipEvent onUnDressEquip { get; set; } = new PlayerManagerEquipEvent();
    public PlayerManagerEquipEvent onChangeEquip { get; set; } = new PlayerManagerEquipEvent();
    public PlayerManagerEquipsEvent onRemoveEquip { get; set; } = new PlayerManagerEquipsEvent();
    public PlayerManagerEquipsEvent onDecomposeEquip { get; set; } = new PlayerManagerEquipsEvent();
    public PlayerManagerEquipsEvent onSellEquip { get; set; } = new PlayerManagerEquipsEvent();
    public PlayerManagerEvent onClearEquip { get; set; } = new PlayerManagerEvent();

    public Player player;
    /// <summary>
    /// Whether the player plays: its shots go off by themselves (a secret stage turns them off
    /// again, for shooting by hand).
    /// </summary>
    public bool enabled { get { return player.attackController.autoAttack; } set { player.attackController.autoAttack = value; } }

    public List<Pet> petList = new List<Pet>();
    /// <summary>
    /// Battle slot (slot, row) to the pet standing there; a vacated slot keeps a null value so the
    /// embattle panel clears it.
    /// </summary>
    public Dictionary<Vector2, Pet> petBattlePosition = new Dictionary<Vector2, Pet>();
    public List<Skill> petSkillList = new List<Skill>();
    public List<Equip> equipList = new List<Equip>();
    public List<Item> itemList = new List<Item>();
    public List<Skill> todoSkills = new List<Skill>();
    public List<Skill> poolSkills = new List<Skill>();
    // Filled before Init: SkillManager adds the skills and PetManager the pets that start unlocked.
    public Dictionary<string, int> unlockSkillList = new Dictionary<string, int>();
    public List<string> unlockPetList = new List<string>();

    // HP and MP stored when the last battle scene started.
    public BigInteger prewarHP;
    public float prewarMP;

    // How the last soul stone reward was worked out, for the setup plane's log.
    public string soulExplain = "";

    public SkillController skillController { get { return player.skillController; } }
    public SkillController skillEquipController { get { return player.skillEquipController; } }
    public SkillController skillCardController { get { return player.skillCardController; } }
    public SkillController skillArtifactController { get { return player.skillArtifactController; } }
    public SkillController skillAbilityController { get { return player.skillAbilityController; } }
    public SkillController skillEyeController { get { return player.skillEyeController; } }
    public SkillController skillArrowController { get { return player.skillArrowController; } }
    public EquipController equipController { get { return player.equipController; } }
    public List<Skill> activeSkillList { get { return player.skillController.activeSkillList; } }
    public List<Skill> activeCardSkillList { get { return player.skillCardController.activeSkillList; } }

    /// <summary>
    /// The player is set up here and not in Init, because the managers started in between
    /// (AlertManager) already listen to its skill controllers.
    /// </summary>
    public void SetPlayer(Player value)
    {
        player = value;
        player.onAddExp = new Player.PlayerExpEvent();
        player.Init(new PlayerModel());
        player.InitEvent();
        // A new player has full health; a saved hero's level and HP are read later.
        player.Revive();
    }

    public void Init()
    {
        player.onLevelChange.AddListener(onLevelChange.Invoke);
        player.onExpChange.AddListener(onExpChange.Invoke);
        player.onDead.AddListener(onDead.Invoke);
        player.mainBody.onHp.AddListener(v => onHpChange.Invoke());
        player.mpController.onMp.AddListener(v => onMpChange.Invoke());
        player.skillController.onUpdate.AddListener(onUpdateSkill.Invoke);
        player.skillTalentController.onUpdate.AddListener(onUpdateSkill.Invoke);
        player.skillCardController.onUpdate.AddListener(onUpdateCardSkill.Invoke);
        player.skillArtifactController.onUpdate.AddListener(onUpdateArtifactSkill.Invoke);
        player.skillAbilityController.onUpdate.AddListener(onUpdateAbilitySkill.Invoke);
        player.skillEyeController.onUpdate.AddListener(onUpdateEyeSkill.Invoke);
        player.skillArrowController.onUpdate.AddListener(onUpdateArrowSkill.Invoke);
        onInitPlayer.Invoke();
    }

    #region Hero
    /// <summary>
    /// "level|exp|promote|talent skills", the last part being the talent controller's own code.
    /// An empty code (no saved hero) leaves the player as it is.
    /// </summary>
    public string PlayerCode
    {
        get { return player.level + "|" + player.exp + "|" + player.promote + "|" + player.skillTalentController.Code; }
        set
        {
            if (string.IsNullOrEmpty(value)) return;
            string[] codes = value.Split(new[] { '|' }, 4);
            player.level = int.Parse(codes[0]);
            player.exp = BigInteger.Parse(codes[1]);
            player.promote = int.Parse(codes[2]);
            player.skillTalentController.Code = codes[3];
            onInitPlayer.Invoke();
            onTalentChange.Invoke();
        }
    }

    public void AddExp(BigInteger value)
    {
        player.AddExp(value);
    }

    /// <summary>
    /// Buys the next level with gold; the price is the level's exp requirement (the "need gold"
    /// shown beside the button).
    /// </summary>
    public void PlayerUpgrade()
    {
        if (player.level >= Constant.playerMaxLevel) return;
        if (SubGold(player.needExp))
        {
            player.level += 1;
        }
    }

    /// <summary>
    /// Promotion: pays the given gold for one promotion, and each promotion is a talent point.
    /// </summary>
    public void AddGemstone(BigInteger value)
    {
        if (SubGold(value))
        {
            player.promote++;
            onTalentChange.Invoke();
        }
    }

    /// <summary>
    /// Unspent talent points: promotions minus the levels already put into talent skills.
    /// </summary>
    public int talentCount
    {
        get { return player.promote - player.skillTalentController.skillList.Sum(s => s.levelOriginal); }
    }

    public void AddSkillForTalent(Talent talent)
    {
        if (talentCount <= 0) return;
        List<Skill> skills = player.skillTalentController.GetSkills(talent.id);
        if (skills.Count > 0 && skills[0].levelOriginal >= talent.maxLevel) return;
        player.skillTalentController.AddSkillLevel(talent.id, 1);
        onTalentChange.Invoke();
    }

    /// <summary>
    /// Uses one reset item (2001) to take back every talent point. The talent that raises the
    /// equipment talent amount (L10003) updates it when learned, so it is set back here.
    /// </summary>
    public void ResetTalent()
    {
        if (!SubItem("2001", 1)) return;
        player.skillTalentController.Clear();
        UpdateEquipTalentAmount();
        onTalentChange.Invoke();
    }

    /// <summary>
    /// Equipment applies as many talent attributes as the player's equipAttributeAmount.
    /// </summary>
    public void UpdateEquipTalentAmount()
    {
        equipController.talentAmount = (int)player.property.equipAttributeAmount.value;
    }

    public List<Skill> GetSkills(string id)
    {
        return player.GetSkill(id);
    }

    public void UseSkill(Skill skill)
    {
        skill.Use();
    }

    /// <summary>
    /// Starts or stops the fight for the player and the skills of the pets in battle. Pets keep
    /// their slots, so they stay "in battle" between missions; stopping hides their field, so they
    /// shoot no more until the next mission shows it.
    /// </summary>
    public void Fight(bool value)
    {
        player.Fight(value);
        foreach (Pet pet in battlePetList)
        {
            pet.skillController.enabledSkill = value;
        }
        if (!value) HidePet();
    }

    public BigInteger GetDeviceRoleLevelupGold()
    {
        return player.deviceRole.needExp;
    }

    public void AddDeviceRoleLevel()
    {
        if (SubGold(GetDeviceRoleLevelupGold()))
        {
            player.deviceRole.level++;
            onDeviceLevelChange.Invoke();
        }
    }

    private int m_CardChangeCount;
    public int cardChangeCount
    {
        get { return m_CardChangeCount; }
        set { m_CardChangeCount = value; onCardChangeCountChange.Invoke(); }
    }
    #endregion

    #region Level tables
    public BigInteger GetPlayerAttack(int level) { return LevelValue(MonoSingleton<SceneManager>.Instance.playerAttack, level); }
    public BigInteger GetPlayerHp(int level) { return LevelValue(MonoSingleton<SceneManager>.Instance.playerHp, level); }
    public BigInteger GetPlayerNeedExp(int level) { return LevelValue(MonoSingleton<SceneManager>.Instance.playerNeedExp, level); }
    public BigInteger GetPetAttack(int level) { return LevelValue(MonoSingleton<SceneManager>.Instance.petAttack, level); }
    public BigInteger GetPetHp(int level) { return LevelValue(MonoSingleton<SceneManager>.Instance.petHp, level); }
    public BigInteger GetPetNeedExp(int level) { return LevelValue(MonoSingleton<SceneManager>.Instance.petNeedExp, level); }

    /// <summary>
    /// The tables hold 1000 levels per grade (SceneManager.InitData). Levels outside the table
    /// read its first or last row.
    /// </summary>
    private static BigInteger LevelValue(Dictionary<int, Dictionary<int, BigInteger>> table, int level)
    {
        level = Mathf.Clamp(level, 1, table.Values.Sum(v => v.Count));
        return table[(level - 1) / 1000 + 1][level];
    }
    #endregion

    #region Gold and items
    public BigInteger gold { get; private set; }

    public void AddGold(BigInteger value)
    {
        gold += value;
        onGoldChange.Invoke();
    }

    /// <summary>
    /// Pays only when the gold covers the price; otherwise reports the shortage.
    /// </summary>
    public bool SubGold(BigInteger value)
    {
        if (gold < value)
        {
            onGoldShortage.Invoke();
            return false;
        }
        gold -= value;
        onGoldChange.Invoke();
        return true;
    }

    // Item ids: 1001/1002 forging stuff, 1101-1104 pet fragments, 1201 soul stones, 2001 talent reset.
    public BigInteger soulStone { get { return GetItemCount("1201"); } }
    public BigInteger stuffEquip4 { get { return GetItemCount("1001"); } }
    public BigInteger stuffEquip3 { get { return GetItemCount("1002"); } }
    public BigInteger stuffPhysical { get { return GetItemCount("1101"); } }
    public BigInteger stuffFire { get { return GetItemCount("1102"); } }
    public BigInteger stuffIce { get { return GetItemCount("1103"); } }
    public BigInteger stuffThunder { get { return GetItemCount("1104"); } }

    public BigInteger GetItemCount(string id)
    {
        Item item = itemList.Find(i => i.id == id);
        return item == null ? 0 : BigInteger.Parse(item.count);
    }

    public void AddItem(string id, BigInteger value)
    {
        SetItemCount(id, GetItemCount(id) + value);
    }

    public bool SubItem(string id, BigInteger value)
    {
        if (GetItemCount(id) < value) return false;
        SetItemCount(id, GetItemCount(id) - value);
        return true;
    }

    private void SetItemCount(string id, BigInteger value)
    {
        Item item = itemList.Find(i => i.id == id);
        if (item == null)
        {
            item = new Item();
            item.id = id;
            item.index = itemList.Count;
            itemList.Add(item);
        }
        item.count = value.ToString();
        onUpdate.Invoke(id, value);
        onItemChange.Invoke();
        if (id == "1201") onSoulStoneChange.Invoke();
    }

    /// <summary>
    /// "id,count;" for every item, e.g. "1201,30;1001,5;".
    /// </summary>
    public string ItemCode
    {
        get { return string.Concat(itemList.Select(i => i.id + "," + i.count + ";")); }
        set
        {
            itemList.Clear();
            foreach (string code in value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] v = code.Split(',');
                Item item = new Item();
                item.id = v[0];
                item.count = BigInteger.Parse(v[1]).ToString();
                item.index = itemList.Count;
                itemList.Add(item);
            }
            onItemChange.Invoke();
            onSoulStoneChange.Invoke();
        }
    }

    /// <summary>
    /// Soul stones for a run that reached the given floor: one per floor, times the difficulty's
    /// soul multiplier (none at soul 0) and the player's gainSoul rate.
    /// </summary>
    public BigInteger GetSoulStoneByMission(int missionProgress)
    {
        int soul = Math.Max(1, MonoSingleton<MissionManager>.Instance.difficultyData.soul);
        float gainSoul = player.property.gainSoul.value;
        BigInteger count = BigIntegerUtils.Multiply(missionProgress, soul * gainSoul);
        soulExplain = $"{missionProgress}层 x 难度({soul}倍) x 魂石获取({gainSoul}) = {count}";
        return count;
    }

    public void SetSoulStoneByMission(int missionProgress)
    {
        AddItem("1201", GetSoulStoneByMission(missionProgress));
    }

    /// <summary>
    /// Soul stone price of the next unlock from treasure box id: 100 more for every unlock already
    /// taken from that box.
    /// </summary>
    public BigInteger AbilityUnlockGold(string id)
    {
        int count = TreasureManager.Instance.GetCountCurrent(TreasureManager.Instance.GetData(id));
        return new BigInteger(100) * (count + 1);
    }

    // Eggs hatch into a random pet of the egg's grade.
    private int[] eggs = new int[5];
    public int egg1 { get { return eggs[1]; } }
    public int egg2 { get { return eggs[2]; } }
    public int egg3 { get { return eggs[3]; } }
    public int egg4 { get { return eggs[4]; } }

    public void OpenEgg(int value)
    {
        if (eggs[value] <= 0) return;
        eggs[value]--;
        (value == 1 ? onEgg1Change : value == 2 ? onEgg2Change : value == 3 ? onEgg3Change : onEgg4Change).Invoke();
        AddPet(PetManager.GetRandomPet(value), 1);
    }
    #endregion

    #region Unlocks
    public bool HasUnlockSkill(string id)
    {
        return unlockSkillList.ContainsKey(id);
    }

    public int GetUnlockSkillLevel(string id)
    {
        return HasUnlockSkill(id) ? unlockSkillList[id] : 0;
    }

    /// <summary>
    /// Each unlock of a skill already unlocked raises its unlock level.
    /// </summary>
    public void AddUnlockSkill(string id, int value = 1)
    {
        unlockSkillList[id] = GetUnlockSkillLevel(id) + value;
        onUnlockSkill.Invoke(id);
    }

    public bool HasUnlockPet(string id)
    {
        return unlockPetList.Contains(id);
    }

    public void AddUnlockPet(string id)
    {
        if (HasUnlockPet(id)) return;
        unlockPetList.Add(id);
        onUnlockPet.Invoke(id);
    }

    /// <summary>
    /// Unlocks the fragment's pet when its predecessor is unlocked and the four fragment stocks
    /// cover the recipe, which is then paid. Returns whether the pet was unlocked.
    /// </summary>
    public bool AddFragmentUnlockPet(PetFragment pf)
    {
        if (HasUnlockPet(pf.id)) return false;
        if (pf.preId != "" && !HasUnlockPet(pf.preId)) return false;
        if (stuffPhysical < pf.physical || stuffFire < pf.fire || stuffIce < pf.ice || stuffThunder < pf.thunder) return false;
        SubItem("1101", pf.physical);
        SubItem("1102", pf.fire);
        SubItem("1103", pf.ice);
        SubItem("1104", pf.thunder);
        AddUnlockPet(pf.id);
        return true;
    }
    #endregion

    #region Skill spoils
    /// <summary>
    /// Skill lists are saved as SkillVO codes, each followed by "&amp;SkillVO&amp;".
    /// </summary>
    private static string SkillsCode(List<Skill> skills)
    {
        return string.Concat(skills.Select(s => SkillVO.Parse(s) + "&SkillVO&"));
    }

    private static List<Skill> CodeSkills(string code)
    {
        return code.Split(new[] { "&SkillVO&" }, StringSplitOptions.RemoveEmptyEntries)
            .Select(c => SkillManager.CreateSkill(SkillVO.Parse(c))).ToList();
    }

    public string GetTodoSkillCode { get { return SkillsCode(todoSkills); } }

    public void AddTodoSkill(List<Skill> skills)
    {
        todoSkills.AddRange(skills);
        onUpdateTodoSkill.Invoke(GetTodoSkillCode);
    }

    /// <summary>
    /// A code is a saved list (GetTodoSkillCode), so it replaces the list rather than adding to
    /// it: the phases pass the current code back in when they resume.
    /// </summary>
    public void AddTodoSkill(string code)
    {
        todoSkills = CodeSkills(code);
        onUpdateTodoSkill.Invoke(GetTodoSkillCode);
    }

    public void RemoveTodoSkill(Skill skill)
    {
        todoSkills.Remove(skill);
        onUpdateTodoSkill.Invoke(GetTodoSkillCode);
    }

    public void AddPoolSkill(List<Skill> skills)
    {
        poolSkills.AddRange(skills);
        onUpdatePoolSkill.Invoke(SkillsCode(poolSkills));
    }

    /// <summary>
    /// Like AddTodoSkill(string): a saved pool code replaces the pool.
    /// </summary>
    public void AddPoolSkill(string code)
    {
        poolSkills = CodeSkills(code);
        onUpdatePoolSkill.Invoke(SkillsCode(poolSkills));
    }

    public void RemovePoolSkill(Skill skill)
    {
        poolSkills.Remove(skill);
        onUpdatePoolSkill.Invoke(SkillsCode(poolSkills));
    }

    public void ClearPoolSkill()
    {
        poolSkills.Clear();
        onUpdatePoolSkill.Invoke("");
    }
    #endregion

    #region Pets
    /// <summary>
    /// Pets standing in a battle slot.
    /// </summary>
    public List<Pet> battlePetList { get { return petList.Where(p => p.isFight).ToList(); } }

    public List<Role> allyList { get { return battlePetList.Cast<Role>().ToList(); } }

    public string petIndex { get { return string.Join(",", petList.Select(p => p.id)); } }

    public string petSkillIndex { get { return string.Join(",", petSkillList.Select(s => s.id)); } }

    public Skill GetPetSkill(string id)
    {
        return petSkillList.Find(s => s.id == id);
    }

    /// <summary>
    /// A new pet of model id, with its random skills rolled.
    /// </summary>
    public Pet AddPet(string id, int level = 1)
    {
        Pet pet = RoleFactory.GetPet(id, level);
        // A new pet rests, its attack off, until it is put in a battle slot.
        pet.SetBattlePosition(Vector2.zero);
        pet.RandomSkill();
        pet.UpdateSkillLevel();
        petList.Add(pet);
        onAddPet.Invoke(new Pet[] { pet });
        return pet;
    }

    /// <summary>
    /// Pets from saved codes (PetVO). An owned pet gets back its instance id, exp, lock, skills
    /// and battle slot; a code without an instance id (a shop pet) becomes a new pet.
    /// </summary>
    public void AddPet(PetVO[] vos)
    {
        List<Pet> pets = new List<Pet>();
        foreach (PetVO vo in vos)
        {
            Pet pet = RoleFactory.GetPet(vo.id, vo.level);
            pet.SetBattlePosition(Vector2.zero);
            if (vo.guid == "")
            {
                pet.RandomSkill();
                pet.UpdateSkillLevel();
            }
            else
            {
                pet.id = vo.guid;
                pet.exp = BigInteger.Parse(vo.exp);
                pet.isLock = vo.isLock;
                pet.SetRandomSkill(vo.skillList);
            }
            petList.Add(pet);
            pets.Add(pet);
            if (vo.y != 0) SetPetPostion(pet, new Vector2(vo.x, vo.y));
        }
        onAddPet.Invoke(pets.ToArray());
    }

    public void RemovePet(Pet pet)
    {
        RemovePet(new Pet[] { pet });
    }

    public void RemovePet(Pet[] pets)
    {
        foreach (Pet pet in pets)
        {
            if (pet.isFight) petBattlePosition[pet.battlePosition] = null;
            petList.Remove(pet);
            UnityEngine.Object.Destroy(pet.gameObject);
        }
        onRemovePet.Invoke(pets);
    }

    public int GetFightPetCount()
    {
        return petList.Count(p => p.isFight);
    }

    public bool CanFightPet()
    {
        return GetFightPetCount() < player.property.battlePetCount.value;
    }

    /// <summary>
    /// Puts the pet in battle slot value (slot, row), or sends it to rest with Vector2.zero. A pet
    /// already in the target slot goes to rest; a new fighter is refused when the battle is full.
    /// </summary>
    public void SetPetPostion(Pet pet, Vector2 value)
    {
        if (value != Vector2.zero && !pet.isFight && !CanFightPet())
        {
            onPetFull.Invoke();
            return;
        }
        List<Pet> pets = new List<Pet> { pet };
        if (pet.isFight) petBattlePosition[pet.battlePosition] = null;
        if (value != Vector2.zero)
        {
            Pet old;
            if (petBattlePosition.TryGetValue(value, out old) && old != null && old != pet)
            {
                old.SetBattlePosition(Vector2.zero);
                pets.Add(old);
            }
            petBattlePosition[value] = pet;
        }
        pet.SetBattlePosition(value);
        onPetFight.Invoke(pets.ToArray());
    }

    public void PetAllRest()
    {
        Pet[] pets = battlePetList.ToArray();
        foreach (Pet pet in pets)
        {
            petBattlePosition[pet.battlePosition] = null;
            pet.SetBattlePosition(Vector2.zero);
        }
        onPetFight.Invoke(pets);
    }

    public void PetLock(Pet pet, bool value)
    {
        pet.isLock = value;
        onPetLock.Invoke(new Pet[] { pet });
    }

    /// <summary>
    /// Experience goes to the pets in battle.
    /// </summary>
    public void PetAddExp(BigInteger value)
    {
        Pet[] pets = battlePetList.ToArray();
        foreach (Pet pet in pets)
        {
            pet.AddExp(value);
        }
        onPetExpChange.Invoke(pets);
    }

    public void HidePet()
    {
        MonoSingleton<SceneManager>.Instance.petBox.gameObject.SetActive(false);
    }

    /// <summary>
    /// Every Constant.synthesisPetCount pets of one grade fuse into a random pet of the next
    /// grade; grade 5 is the top. Leftover pets are kept.
    /// </summary>
    public void SynthesisPet(Pet[] pets)
    {
        int count = Constant.synthesisPetCount;
        if (pets.Length < count) return;
        int grade = pets[0].grade;
        if (grade >= 5)
        {
            onSynthesisPetLevelError.Invoke();
            return;
        }
        List<Pet> results = new List<Pet>();
        for (int i = 0; i + count <= pets.Length; i += count)
        {
            RemovePet(pets.Skip(i).Take(count).ToArray());
            results.Add(AddPet(PetManager.GetRandomPet(grade + 1), 1));
        }
        onSynthesisPet.Invoke(results.ToArray());
    }
    #endregion

    #region Equipment
    public string equipIndex { get { return string.Join(",", equipList.Select(e => e.id)); } }

    public Equip GetEquip(string id)
    {
        return equipList.Find(e => e.id == id);
    }

    /// <summary>
    /// Restored equipment passes false. It is announced all the same, because the hero screen
    /// lists equipment only from onAddEquip.
    /// </summary>
    public void AddEquip(Equip equip, bool isNew = true)
    {
        equipList.Add(equip);
        onAddEquip.Invoke(equip);
    }

    /// <summary>
    /// Dressing the worn item again takes it off (EquipController.DressEquip toggles).
    /// </summary>
    public void DressEquip(Equip equip)
    {
        Equip last = equipController.DressEquip(equip);
        if (last != null) onUnDressEquip.Invoke(last);
        onDressEquip.Invoke(equip);
    }

    /// <summary>
    /// An equip whose stored values were repaired while loading; its code is saved again.
    /// </summary>
    public void ChageEquip(Equip equip)
    {
        onChangeEquip.Invoke(equip);
    }

    /// <summary>
    /// Salvages the loose items (worn ones are skipped) into forging stuff.
    /// </summary>
    public void DecomposeEquip(Equip[] equips)
    {
        Equip[] list = equips.Where(e => !e.isEquip).ToArray();
        int stuff3 = 0, stuff4 = 0;
        foreach (Equip equip in list)
        {
            StuffData data = EquipUtils.GetEquipStuff(equip);
            stuff3 += data.stuff3;
            stuff4 += data.stuff4;
        }
        RemoveEquip(list);
        AddItem("1002", stuff3);
        AddItem("1001", stuff4);
        onDecomposeEquip.Invoke(list);
    }

    private void RemoveEquip(Equip[] equips)
    {
        foreach (Equip equip in equips)
        {
            // An item marked unworn may still sit in its slot.
            if (equipController.GetEquip(equip.parts)?.GetValue(equipController) == equip)
            {
                equipController.UnloadEquip(equip.parts);
                onUnDressEquip.Invoke(equip);
            }
            equipList.Remove(equip);
        }
        onRemoveEquip.Invoke(equips);
    }

    /// <summary>
    /// The stuff and gold of forging an item of this grade and part are at hand.
    /// </summary>
    public bool HasEquipStuff(int grade, int parts)
    {
        StuffData data = EquipUtils.GetEquipNeedStuff(grade, parts);
        return stuffEquip3 >= data.stuff3 && stuffEquip4 >= data.stuff4 && gold >= data.gold;
    }

    private void PayEquipStuff(int grade, int parts)
    {
        StuffData data = EquipUtils.GetEquipNeedStuff(grade, parts);
        SubItem("1002", data.stuff3);
        SubItem("1001", data.stuff4);
        SubGold(data.gold);
    }

    /// <summary>
    /// Forges a new item at the player's level, or returns null when the stuff is short.
    /// </summary>
    public Equip MakeEquipHandle(int grade, int parts)
    {
        if (!HasEquipStuff(grade, parts)) return null;
        PayEquipStuff(grade, parts);
        Equip equip = EquipUtils.CreateEquip(grade, parts, player.level);
        AddEquip(equip);
        return equip;
    }

    /// <summary>
    /// Reforges the item at the player's level for the forging price of its grade and part; the
    /// new item replaces the old one, in its slot too.
    /// </summary>
    public void UpgradeEquip(Equip equip)
    {
        if (!HasEquipStuff(equip.grade, equip.parts)) return;
        PayEquipStuff(equip.grade, equip.parts);
        bool dressed = equip.isEquip;
        equip.isEquip = false;
        RemoveEquip(new Equip[] { equip });
        onDecomposeEquip.Invoke(new Equip[] { equip });
        Equip upgrade = EquipUtils.CreateEquip(equip.grade, equip.parts, player.level);
        AddEquip(upgrade);
        if (dressed) DressEquip(upgrade);
    }
    #endregion
}
