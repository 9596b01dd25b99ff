/*
 * Restores the saved game from PlayerPrefs at startup and then keeps PlayerPrefs in step with the
 * managers while the game runs. Init queues a fixed list of read steps, and Update runs one step
 * per frame until the queue is empty. When the queue is empty, OnReadComplete runs a one-time key
 * migration if its marker key is missing, and then InitEvent subscribes the save listeners.
 * Because the listeners are added only after every read step has run, changes the read steps make
 * to the managers are not written back through these handlers while loading. ReadPhase is public
 * and resumes the saved mission phase from the stored phase name and the codes saved for each
 * phase.
 */
using Assets.Scripts.Utils;
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// A singleton that links the PlayerManager, MissionManager, SetupManager and GuideManager
/// singletons with PlayerPrefs. It holds only short-lived read state (equip ids, equip and pet code
/// lists, the step queue) and the account id. All persistent data lives in PlayerPrefs.
/// </summary>
public class GameManager : MonoSingleton<GameManager>
{
    public class GameManagerEvent : UnityEvent { }
    /// <summary>
    /// Each read event is invoked at the start of the read step of the same name, before that step
    /// touches PlayerPrefs or the managers. Listeners therefore see the state as it was before that
    /// step. onReadComplete fires once, after the queue empties.
    /// </summary>
    public GameManagerEvent onReadComplete { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadAutoBattle { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadSetup { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadEquip { get; set; } = new GameManagerEvent();
    public GameManagerEvent onCreateEquip { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadSkill { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadMission { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadHero { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadPlayer { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadGuide { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadPet { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadItem { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadAbility { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadPetSkill { get; set; } = new GameManagerEvent();
    public GameManagerEvent onReadUnlock { get; set; } = new GameManagerEvent();
    public GameManagerEvent onAddPet { get; set; } = new GameManagerEvent();
    public GameManagerEvent onDressEquip1 { get; set; } = new GameManagerEvent();
    public GameManagerEvent onDressEquip2 { get; set; } = new GameManagerEvent();
    public GameManagerEvent onDressEquip3 { get; set; } = new GameManagerEvent();

    /// <summary>
    /// Cached in Init. Every read step, the migration and the listeners use these fields, so Init
    /// must run before Update starts draining the queue.
    /// </summary>
    private PlayerManager pm;
    private MissionManager mm;
    private SetupManager dm;
    private GuideManager gm;

    /// <summary>
    /// Account id. It comes from the "accounts" key, or is created and stored on the first run, and
    /// the migration writes it back after wiping the keys.
    /// </summary>
    public string accounts;

    /// <summary>
    /// Gates Update. ReadSavePlayer sets it once the queue is filled, and OnReadComplete clears it
    /// so the completion work runs a single time.
    /// </summary>
    private bool startRead;

    /// <summary>
    /// Saved ids of equip slots 1 to 3. ReadEquip fills them, and DressEquip1 to DressEquip3 read
    /// them after CreateEquip has rebuilt the equip list.
    /// </summary>
    private string equipID1;
    private string equipID2;
    private string equipID3;
    /// <summary>
    /// Equip codes collected by ReadEquip, one per id in the comma-separated "EquipIndex".
    /// CreateEquip consumes them in the next step.
    /// </summary>
    private List<string> equipCodes;

    /// <summary>
    /// Pet codes collected by ReadPet. AddPet parses them into PetVO objects in the following step.
    /// </summary>
    private List<string> petCodes;

    //更新历史记录
    private Dictionary<string, object> backups = new Dictionary<string, object>();

    /// <summary>
    /// Entry point. It caches the manager singletons, settles the account id and queues the read
    /// steps. Nothing is read here, because Update runs the steps later, one per frame.
    /// </summary>
    public void Init()
    {
        pm = PlayerManager.Instance;
        mm = MissionManager.Instance;
        dm = SetupManager.Instance;
        gm = GuideManager.Instance;

        // This key is written before the migration's DeleteAll. The migration writes it back, so
        // the account id is kept across the migration.
        if (!PlayerPrefs.HasKey("accounts"))
        {
            accounts = NumberUtils.GuidTo16String();
            PlayerPrefs.SetString("accounts", accounts);
        }
        else
        {
            accounts = PlayerPrefs.GetString("accounts");
        }

        // Only fills the queue and sets startRead. The first read step runs on a later Update
        // call.
        ReadSavePlayer();
    }

    //更新历史记录
    private void UpdatePlayerPrefs()
    {
        // One-time migration, run after all read steps have loaded the managers. It rewrites every
        // saved value in the current key layout from the in-memory managers. The seven keys copied
        // into backups first are values that exist only in PlayerPrefs, so they are read before
        // the wipe and restored verbatim afterwards.
        backups.Add("WarSettle", PlayerPrefs.GetString("WarSettle"));
        backups.Add("PrewarMap", PlayerPrefs.GetString("PrewarMap"));
        backups.Add("PostwarSpoils", PlayerPrefs.GetString("PostwarSpoils"));
        backups.Add("ArtifactSkillReward", PlayerPrefs.GetString("ArtifactSkillReward"));
        backups.Add("ShopItemCode", PlayerPrefs.GetString("ShopItemCode"));
        backups.Add("TodoSkillSpoils", PlayerPrefs.GetString("TodoSkillSpoils"));
        backups.Add("PoolSkillSpoils", PlayerPrefs.GetString("PoolSkillSpoils"));

        // Everything the migration keeps must be copied out before this wipe; any key not
        // rewritten below is lost.
        PlayerPrefs.DeleteAll();

        // The account id must be put back explicitly, because DeleteAll removed it along with
        // everything else.
        PlayerPrefs.SetString("accounts", accounts);
        PlayerPrefs.SetString("Gold", pm.gold.ToString());
        PlayerPrefs.SetFloat("MP", pm.player.mpController.mp);
        PlayerPrefs.SetString("HP", pm.player.mainBody.hp.ToString());
        PlayerPrefs.SetInt("UnlockSecretSceneProgress", mm.unlockSecretSceneProgress);
        // Guide progress is stored as the presence of a key with value 1. A false flag writes
        // nothing, so ReadGuide's HasKey check reads it back as false.
        if (gm.battleGuide) PlayerPrefs.SetInt("BattleGuide", 1);
        if (gm.skillSpoilsGuide) PlayerPrefs.SetInt("SkillSpoilsGuide", 1);
        if (gm.petPlane1Guide) PlayerPrefs.SetInt("PetPlane1Guide", 1);
        if (gm.petPlane2Guide) PlayerPrefs.SetInt("PetPlane2Guide", 1);
        if (gm.petPlane3Guide) PlayerPrefs.SetInt("PetPlane3Guide", 1);
        if (gm.talentGuide) PlayerPrefs.SetInt("TalentGuide", 1);

        // The marker checked in OnReadComplete. Once it is set, later launches skip this
        // migration.
        PlayerPrefs.SetInt("UpdatePlayerPrefs_1.7.0.6", 1);

        PlayerPrefs.SetInt("MissionLevel", mm.missionProgress);
        PlayerPrefs.SetInt("HighestProgress", mm.highestProgress);
        PlayerPrefs.SetString("SceneLevel", mm.sceneLevel.ToString());
        PlayerPrefs.SetString("WarSettle", backups["WarSettle"] as string);
        PlayerPrefs.SetString("PrewarMap", backups["PrewarMap"] as string);
        PlayerPrefs.SetString("PostwarSpoils", backups["PostwarSpoils"] as string);
        PlayerPrefs.SetString("ArtifactSkillReward", backups["ArtifactSkillReward"] as string);
        PlayerPrefs.SetString("ShopItemCode", backups["ShopItemCode"] as string);
        PlayerPrefs.SetString("TodoSkillSpoils", backups["TodoSkillSpoils"] as string);
        PlayerPrefs.SetString("PoolSkillSpoils", backups["PoolSkillSpoils"] as string);
        PlayerPrefs.SetString("LastMapPhaseType", mm.lastMapPhaseType.ToString());
        PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
        PlayerPrefs.SetString("MissionSkillData", mm.difficultyData.missionData.monsterSkill);
        PlayerPrefs.SetString("MissionEliteSkillData", mm.difficultyData.missionEliteData.monsterSkill);
        PlayerPrefs.SetInt("Difficulty", mm.Difficulty);

        // The pre-battle MP and HP snapshots are reset to the current values, the same values
        // written to "MP" and "HP" above.
        PlayerPrefs.SetFloat("PrewarMP", pm.player.mpController.mp);
        PlayerPrefs.SetString("PrewarHP", pm.player.mainBody.hp.ToString());

        //技能
        PlayerPrefs.SetString("CardSkill", pm.player.skillCardController.Code);
        PlayerPrefs.SetString("ArtifactSkill", pm.skillArtifactController.Code);
        PlayerPrefs.SetString("EyeSkill", pm.skillEyeController.Code);
        PlayerPrefs.SetString("ArrowSkill", pm.skillArrowController.Code);

        // Each pet is stored under its own id as key, with PetVO.Parse producing the string.
        // "PetIndex" then lists those ids for ReadPet.
        foreach (Pet pet in PlayerManager.Instance.petList)
        {
            PlayerPrefs.SetString(pet.id, PetVO.Parse(pet));
        }

        PlayerPrefs.SetString("PetIndex", pm.petIndex);

        // Same layout as pets: each equip code is stored under the equip's id, and "EquipIndex"
        // lists the ids comma-separated.
        foreach (Equip equip in PlayerManager.Instance.equipList)
        {
            PlayerPrefs.SetString(equip.id, equip.code);
        }

        PlayerPrefs.SetString("EquipIndex", pm.equipIndex);
        // An empty slot is saved as an empty string. DressEquip1 to DressEquip3 skip empty ids, so
        // an empty slot stays unequipped on the next load.
        PlayerPrefs.SetString("PlayerEquip_1", pm.equipController.parts1 != null ? pm.equipController.parts1.id : "");
        PlayerPrefs.SetString("PlayerEquip_2", pm.equipController.parts2 != null ? pm.equipController.parts2.id : "");
        PlayerPrefs.SetString("PlayerEquip_3", pm.equipController.parts3 != null ? pm.equipController.parts3.id : "");
        PlayerPrefs.SetString("PlayerEquip_4", pm.equipController.parts4 != null ? pm.equipController.parts4.id : "");
        PlayerPrefs.SetString("PlayerEquip_5", pm.equipController.parts5 != null ? pm.equipController.parts5.id : "");

        PlayerPrefs.SetString("Item", pm.ItemCode);

        PlayerPrefs.SetInt("DeviceLevel", pm.player.deviceRole.level);
        PlayerPrefs.SetInt("CardChangeCount", pm.cardChangeCount);

        // The format is "id,level;" per entry with a trailing semicolon. For example, {A:3, B:1}
        // becomes "A,3;B,1;". ReadUnlock splits on ';' and skips the empty piece after the last
        // separator.
        string unlockSkills = "";
        foreach (KeyValuePair<string, int> skill in pm.unlockSkillList)
        {
            unlockSkills = unlockSkills + skill.Key + "," + skill.Value + ";";
        }
        PlayerPrefs.SetString("UnlockSkill", unlockSkills);
        string unlockPets = "";
        foreach (string pet in pm.unlockPetList)
        {
            unlockPets = unlockPets + pet + ";";
        }
        PlayerPrefs.SetString("UnlockPet", unlockPets);
        PlayerPrefs.SetString("AbilitySkill", pm.skillAbilityController.Code);
        PlayerPrefs.SetInt("AutoBattle", mm.autoBattle ? 1 : 0);

        foreach (Skill skill in PlayerManager.Instance.petSkillList)
        {
            PlayerPrefs.SetString(skill.id, SkillVO.Parse(skill));
        }

        PlayerPrefs.SetString("PetSkillIndex", pm.petSkillIndex);

        PlayerPrefs.SetString("Setup", dm.code);

        PlayerPrefs.SetString("Hero1", pm.PlayerCode);
    }

    /// <summary>
    /// Subscribes save handlers to manager events, after loading has finished. Most handlers write
    /// one or more keys and call PlayerPrefs.Save. A few (MP, HP, scene start, pet updates, pet
    /// skill change) only set values, and these reach disk with the next Save call made by any
    /// handler.
    /// </summary>
    private void InitEvent()
    {
        // At mission end, progress, the battle pets and the hero code are stored. The arrow-skill
        // event is then invoked with an empty string, which also reaches the arrow-skill handler
        // below and stores "ArrowSkill" with its own Save. The final Save flushes everything else
        // set here.
        mm.onMissionComplete.AddListener((value) =>
        {
            PlayerPrefs.SetString("SceneLevel", mm.sceneLevel.ToString());
            PlayerPrefs.SetInt("MissionLevel", mm.missionProgress);
            PlayerPrefs.SetInt("HighestProgress", mm.highestProgress);
            UpdatePets(pm.battlePetList.ToArray());

            //设置主角信息
            PlayerPrefs.SetString("Hero1", pm.PlayerCode);

            // The handler below ignores its argument and reads pm.skillArrowController.Code, so
            // the empty string is only a placeholder value.
            pm.onUpdateArrowSkill.Invoke("");

            PlayerPrefs.Save();
        });
        mm.onMissionProgressChange.AddListener(() =>
        {
            PlayerPrefs.SetInt("MissionLevel", mm.missionProgress);
            PlayerPrefs.Save();
        });
        // Every phase handler stores mm.phase by name so ReadMission can restore it with
        // Enum.Parse. Phases that carry a code ("WarSettle", "PrewarMap", "PostwarSpoils" and
        // similar) also store that code, because ReadPhase passes it back to the matching Phase_
        // call on resume.
        mm.onPhaseWarSettle.AddListener((code) =>
        {
            PlayerPrefs.SetString("WarSettle", code);
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseDifficulty.AddListener((code) =>
        {
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseInheritSkill.AddListener((code) =>
        {
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseInheritPet.AddListener((code) =>
        {
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseDead.AddListener((code) =>
        {
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });

        // The map code saved here is what ReadPhase hands to Phase_Map when the game resumes in
        // the Map phase.
        mm.onPhaseMap.AddListener((code) =>
        {
            PlayerPrefs.SetString("PrewarMap", code);
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        // On entering a mission, the current phase is stored both as "PhaseType" and as
        // "LastMapPhaseType". The monster skill data of the mission is stored as well, so
        // ReadMission can rebuild difficultyData.
        mm.onPhaseMission.AddListener((value) =>
        {
            PlayerPrefs.SetString("LastMapPhaseType", mm.phase.ToString());
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.SetString("MissionSkillData", mm.difficultyData.missionData.monsterSkill);
            PlayerPrefs.SetString("MissionEliteSkillData", mm.difficultyData.missionEliteData.monsterSkill);
            PlayerPrefs.Save();
        });
        mm.onPhasePostwar.AddListener((code) =>
        {
            PlayerPrefs.SetString("PostwarSpoils", code);
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseSelectArtifactCard.AddListener((code) =>
        {
            PlayerPrefs.SetString("ArtifactSkillReward", code);
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseSkillSpoilsPool.AddListener((code) =>
        {
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseSkillSpoilsTode.AddListener((code) =>
        {
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseEmbattle.AddListener((code) =>
        {
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseSynthesisPet.AddListener((code) =>
        {
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseSkillShop.AddListener((code) =>
        {
            PlayerPrefs.SetString("ShopItemCode", code);
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseRest.AddListener((code) =>
        {
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });
        mm.onPhaseNone.AddListener((code) =>
        {
            PlayerPrefs.SetString("PhaseType", mm.phase.ToString());
            PlayerPrefs.Save();
        });

        mm.onDifficultyChange.AddListener(() =>
        {
            PlayerPrefs.SetInt("Difficulty", mm.Difficulty);
            PlayerPrefs.Save();
        });
        // Snapshot of MP and HP at scene start. These keys are not flushed here and reach disk
        // with the next Save call.
        mm.onSceneStart.AddListener(() =>
        {
            PlayerPrefs.SetFloat("PrewarMP", pm.player.mpController.mp);
            PlayerPrefs.SetString("PrewarHP", pm.player.mainBody.hp.ToString());
        });

        ShopManager.Instance.onChange.AddListener(() =>
        {
            PlayerPrefs.SetString("ShopItemCode", ShopManager.Instance.code);
            PlayerPrefs.Save();
        });

        //技能
        pm.onUpdateCardSkill.AddListener((value) =>
        {
            PlayerPrefs.SetString("CardSkill", pm.player.skillCardController.Code);
            PlayerPrefs.Save();
        });
        pm.onUpdateArtifactSkill.AddListener((code) =>
        {
            PlayerPrefs.SetString("ArtifactSkill", pm.skillArtifactController.Code);
            PlayerPrefs.Save();
        });
        pm.onUpdateEyeSkill.AddListener((code) =>
        {
            PlayerPrefs.SetString("EyeSkill", pm.skillEyeController.Code);
            PlayerPrefs.Save();
        });
        pm.onUpdateArrowSkill.AddListener((code) =>
        {
            PlayerPrefs.SetString("ArrowSkill", pm.skillArrowController.Code);
            PlayerPrefs.Save();
        });

        pm.onGoldChange.AddListener(() =>
        {
            PlayerPrefs.SetString("Gold", pm.gold.ToString());
            PlayerPrefs.Save();
        });

        // MP and HP can change often during battle, so these handlers only set the values and
        // leave writing to disk to the next Save call made elsewhere.
        pm.player.mpController.onMp.AddListener((value) =>
        {
            PlayerPrefs.SetFloat("MP", pm.player.mpController.mp);
        });
        pm.player.mainBody.onHp.AddListener((value) =>
        {
            PlayerPrefs.SetString("HP", pm.player.mainBody.hp.ToString());
        });

        // Pet add, remove, fight and lock events pass an array of pets. Only those pets are
        // rewritten, and none of these handlers calls Save.
        pm.onRemovePet.AddListener(UpdatePets);
        pm.onAddPet.AddListener(UpdatePets);
        pm.onPetFight.AddListener(UpdatePets);
        pm.onPetLock.AddListener(UpdatePets);
        pm.onPetSave.AddListener(() =>
        {
            SavePet();
        });

        // A new equip gets its own key (id → code), and the updated id list is stored so ReadEquip
        // can find it.
        pm.onAddEquip.AddListener((equip) =>
        {
            PlayerPrefs.SetString(equip.id, equip.code);
            PlayerPrefs.SetString("EquipIndex", pm.equipIndex);
            PlayerPrefs.Save();
        });

        pm.onChangeEquip.AddListener((equip) =>
        {
            PlayerPrefs.SetString(equip.id, equip.code);
            PlayerPrefs.Save();
        });

        // Deletes the code key of every id in the current "EquipIndex".
        pm.onClearEquip.AddListener(() =>
        {
            var ids = pm.equipIndex.Split(',');
            foreach (string id in ids)
            {
                PlayerPrefs.DeleteKey(id);
            }
            PlayerPrefs.Save();
        });

        pm.onDressEquip.AddListener((equip) =>
        {
            PlayerPrefs.SetString("PlayerEquip_1", pm.equipController.parts1 != null ? pm.equipController.parts1.id : "");
            PlayerPrefs.SetString("PlayerEquip_2", pm.equipController.parts2 != null ? pm.equipController.parts2.id : "");
            PlayerPrefs.SetString("PlayerEquip_3", pm.equipController.parts3 != null ? pm.equipController.parts3.id : "");
            PlayerPrefs.SetString("PlayerEquip_4", pm.equipController.parts4 != null ? pm.equipController.parts4.id : "");
            PlayerPrefs.SetString("PlayerEquip_5", pm.equipController.parts5 != null ? pm.equipController.parts5.id : "");
            PlayerPrefs.Save();
        });

        // Shared by decompose and sell. It removes each equip's code key, then stores the updated
        // id list and the item code.
        void DeleteEquip(Equip[] equip)
        {
            foreach (Equip e in equip)
            {
                PlayerPrefs.DeleteKey(e.id);
            }
            PlayerPrefs.SetString("EquipIndex", pm.equipIndex);
            PlayerPrefs.SetString("Item", pm.ItemCode);
            PlayerPrefs.Save();
        }
        pm.onDecomposeEquip.AddListener(DeleteEquip);
        pm.onSellEquip.AddListener(DeleteEquip);

        pm.onUpdateTodoSkill.AddListener((code) =>
        {
            PlayerPrefs.SetString("TodoSkillSpoils", code);
            PlayerPrefs.Save();
        });
        pm.onUpdatePoolSkill.AddListener((code) =>
        {
            PlayerPrefs.SetString("PoolSkillSpoils", code);
            PlayerPrefs.Save();
        });

        pm.onDeviceLevelChange.AddListener(() =>
        {
            PlayerPrefs.SetInt("DeviceLevel", pm.player.deviceRole.level);
            PlayerPrefs.Save();
        });
        pm.onCardChangeCountChange.AddListener(() =>
        {
            PlayerPrefs.SetInt("CardChangeCount", pm.cardChangeCount);
            PlayerPrefs.Save();
        });

        // Any generic update from PlayerManager stores the whole item code. The name and value
        // arguments are not used.
        pm.onUpdate.AddListener((name, value) =>
        {
            PlayerPrefs.SetString("Item", pm.ItemCode);
            PlayerPrefs.Save();
        });

        // Rebuilds the full "UnlockSkill" string from pm.unlockSkillList rather than appending the
        // new id. The format is the same as in the migration.
        pm.onUnlockSkill.AddListener((id) =>
        {
            string unlockSkills = "";
            foreach (KeyValuePair<string, int> skill in pm.unlockSkillList)
            {
                unlockSkills = unlockSkills + skill.Key + "," + skill.Value + ";";
            }
            PlayerPrefs.SetString("UnlockSkill", unlockSkills);
            PlayerPrefs.Save();
        });

        pm.onUnlockPet.AddListener((id) =>
        {
            string unlockPets = "";
            foreach (string pet in pm.unlockPetList)
            {
                unlockPets = unlockPets + pet + ";";
            }
            PlayerPrefs.SetString("UnlockPet", unlockPets);
            PlayerPrefs.Save();
        });
        pm.onUpdateAbilitySkill.AddListener((code) =>
        {
            PlayerPrefs.SetString("AbilitySkill", pm.skillAbilityController.Code);
            PlayerPrefs.Save();
        });
        pm.onSoulStoneChange.AddListener(() =>
        {
            PlayerPrefs.SetString("Item", pm.ItemCode);
            PlayerPrefs.Save();
        });

        mm.onAutoBattleChange.AddListener(() =>
        {
            PlayerPrefs.SetInt("AutoBattle", mm.autoBattle ? 1 : 0);
            PlayerPrefs.Save();
        });

        // Stores one pet skill under its id without calling Save. "PetSkillIndex" and the flush
        // happen in onPetSkillSave.
        pm.onPetSkillChange.AddListener((skill) =>
        {
            PlayerPrefs.SetString(skill.id, SkillVO.Parse(skill));
        });
        pm.onPetSkillSave.AddListener(() =>
        {
            PlayerPrefs.SetString("PetSkillIndex", pm.petSkillIndex);
            PlayerPrefs.Save();
        });

        pm.onItemChange.AddListener(() =>
        {
            PlayerPrefs.SetString("Item", pm.ItemCode);
            PlayerPrefs.Save();
        });

        dm.onChange.AddListener(() =>
        {
            PlayerPrefs.SetString("Setup", dm.code);
            PlayerPrefs.Save();
        });

        pm.onLevelChange.AddListener(() =>
        {
        });
        pm.onTalentChange.AddListener(() =>
        {
            PlayerPrefs.SetString("Hero1", pm.PlayerCode);
            PlayerPrefs.Save();
        });

        // The guide name itself is used as the key, matching the presence checks in ReadGuide.
        gm.onGuide.AddListener((value) =>
        {
            PlayerPrefs.SetInt(value, 1);
            PlayerPrefs.Save();
        });
    }

    /// <summary>
    /// Rewrites every pet in pm.petList under its id, stores "PetIndex" and then calls Save. AddPet
    /// calls it after loading so that each loaded pet is written back with the current PetVO
    /// format.
    /// </summary>
    private void SavePet()
    {
        foreach (Pet pet in PlayerManager.Instance.petList)
        {
            PlayerPrefs.SetString(pet.id, PetVO.Parse(pet));
            PlayerPrefs.SetString("PetIndex", pm.petIndex);
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Like SavePet but limited to the pets passed in, and it does not call Save. "PetIndex" is
    /// written inside the loop, so an empty array leaves it unchanged.
    /// </summary>
    private void UpdatePets(Pet[] pets)
    {
        foreach (Pet pet in pets)
        {
            PlayerPrefs.SetString(pet.id, PetVO.Parse(pet));
            PlayerPrefs.SetString("PetIndex", pm.petIndex);
        }
    }

    /// <summary>
    /// Queue of read steps, filled by ReadSavePlayer and drained front first by Update.
    /// </summary>
    private List<Action> actionList = new List<Action>();
    private void Read(Action action, string value)
    {
        action();
    }
    /// <summary>
    /// Runs one queued step per frame. After the last step, the next frame fires onReadComplete and
    /// then OnReadComplete. For example, with 18 steps queued, completion happens on the 19th frame
    /// after startRead is set.
    /// </summary>
    private void Update()
    {
        if (startRead == false)
        {
            return;
        }

        // The step is removed before it runs, so a step that throws is not retried and the read
        // still completes.
        if (actionList.Count > 0)
        {
            Action step = actionList[0];
            actionList.RemoveAt(0);
            step();
            return;
        }

        // External listeners hear about completion before the migration and InitEvent run.
        onReadComplete.Invoke();

        OnReadComplete();
    }

    /// <summary>
    /// The order of the steps matters. ReadEquip fills equipID1 to equipID3 and equipCodes,
    /// CreateEquip builds the equips from those codes, and DressEquip1 to DressEquip3 look them up
    /// by id. ReadPet likewise fills petCodes, which AddPet consumes.
    /// </summary>
    private void ReadSavePlayer()
    {
        actionList.Add(ReadAutoBattle);
        actionList.Add(ReadSetup);
        actionList.Add(ReadEquip);
        actionList.Add(CreateEquip);
        actionList.Add(DressEquip1);
        actionList.Add(DressEquip2);
        actionList.Add(DressEquip3);
        actionList.Add(ReadSkill);
        actionList.Add(ReadMission);
        actionList.Add(ReadHero);
        actionList.Add(ReadPlayer);
        actionList.Add(ReadGuide);
        actionList.Add(ReadPetSkill);
        actionList.Add(ReadPet);
        actionList.Add(AddPet);
        actionList.Add(ReadItem);
        actionList.Add(ReadAbility);
        actionList.Add(ReadUnlock);

        // Set only after the whole queue is filled, so Update cannot see a partly filled list.
        startRead = true;
    }

    /// <summary>
    /// Clears startRead first, so Update returns early from then on and the completion work runs
    /// once.
    /// </summary>
    private void OnReadComplete()
    {
        startRead = false;

        // Runs while no save listeners are attached, and after the managers hold the loaded
        // values, which the migration writes back.
        if (!PlayerPrefs.HasKey("UpdatePlayerPrefs_1.7.0.6"))
        {
            UpdatePlayerPrefs();
        }

        // Listeners are attached last, so the loading and migration steps above do not trigger
        // save handlers from this class.
        InitEvent();
    }

    /// <summary>
    /// Each flag is true exactly when its key exists. The stored value is not read.
    /// </summary>
    private void ReadGuide()
    {
        onReadGuide.Invoke();
        gm.battleGuide = PlayerPrefs.HasKey("BattleGuide");
        gm.skillSpoilsGuide = PlayerPrefs.HasKey("SkillSpoilsGuide");
        gm.petPlane1Guide = PlayerPrefs.HasKey("PetPlane1Guide");
        gm.petPlane2Guide = PlayerPrefs.HasKey("PetPlane2Guide");
        gm.petPlane3Guide = PlayerPrefs.HasKey("PetPlane3Guide");
        gm.talentGuide = PlayerPrefs.HasKey("TalentGuide");
    }

    /// <summary>
    /// Stored as an int, and only 1 counts as on. A missing key gives false.
    /// </summary>
    private void ReadAutoBattle()
    {
        onReadAutoBattle.Invoke();

        if (PlayerPrefs.HasKey("AutoBattle"))
        {
            mm.autoBattle = PlayerPrefs.GetInt("AutoBattle") == 1;
        }
        else
        {
            mm.autoBattle = false;
        }
    }

    /// <summary>
    /// Without a saved "Setup" key, a default SetupVO is serialised into dm.code: volume 0.5,
    /// volume on, hurt text on.
    /// </summary>
    private void ReadSetup()
    {
        onReadSetup.Invoke();
        if (PlayerPrefs.HasKey("Setup"))
        {
            dm.code = PlayerPrefs.GetString("Setup");
        }
        else
        {
            SetupVO vo = new SetupVO();
            vo.volume = 0.5f;
            vo.isOpenVolume = true;
            vo.isOpenHurtText = true;
            dm.code = SetupVO.Parse(vo);
        }
    }

    /// <summary>
    /// Unlocked skills and pets are read in separate try blocks, so a failure in one list does not
    /// stop the other. Within a list, a parse failure leaves the remaining entries of that list
    /// unread.
    /// </summary>
    private void ReadUnlock()
    {
        onReadUnlock.Invoke();
        try
        {
            if (PlayerPrefs.HasKey("UnlockSkill"))
            {
                string temp = PlayerPrefs.GetString("UnlockSkill");
                string[] unlockSkills = temp.Split(';');
                foreach (var unlockSkill in unlockSkills)
                {
                    if (string.IsNullOrEmpty(unlockSkill))
                    {
                        continue;
                    }
                    // Entries that do not split into exactly two parts are skipped. int.Parse on
                    // the second part throws on a non-numeric level, which lands in the catch
                    // below.
                    string[] v = unlockSkill.Split(',');
                    if (v.Length == 2)
                    {
                        pm.AddUnlockSkill(v[0], int.Parse(v[1]));
                    }
                }
            }
        }
        catch
        {
            DW.Log("UnlockSkillError");
        }

        try
        {
            if (PlayerPrefs.HasKey("UnlockPet"))
            {
                string temp = PlayerPrefs.GetString("UnlockPet");
                string[] unlockPets = temp.Split(';');
                foreach (var unlockPet in unlockPets)
                {
                    if (string.IsNullOrEmpty(unlockPet))
                    {
                        continue;
                    }
                    pm.AddUnlockPet(unlockPet);
                }
            }
        }
        catch
        {
            DW.Log("UnlockPetError");
        }
    }

    /// <summary>
    /// There is no HasKey check. GetString returns an empty string for a missing key, so Code is
    /// set to "" on a fresh save.
    /// </summary>
    private void ReadAbility()
    {
        onReadAbility.Invoke();

        try
        {
            pm.skillAbilityController.Code = PlayerPrefs.GetString("AbilitySkill");
        }
        catch
        {
            DW.Log("AbilitySkillError");
        }
    }

    /// <summary>
    /// With a saved "PetSkillIndex", each listed id is rebuilt from its saved SkillVO, or at level
    /// 1 if its key is gone. Without one, every id in SkillManager.petList is created as a default.
    /// In both branches, skills whose petDictionary entry has chest equal to 1 are not added to
    /// pm.petSkillList.
    /// </summary>
    private void ReadPetSkill()
    {
        onReadPetSkill.Invoke();
        if (PlayerPrefs.HasKey("PetSkillIndex"))
        {
            string[] ids = PlayerPrefs.GetString("PetSkillIndex").Split(',');
            foreach (string id in ids)
            {
                Skill skill;

                if (PlayerPrefs.HasKey(id))
                {
                    SkillVO vo = SkillVO.Parse(PlayerPrefs.GetString(id));
                    // The skill is created at level 1 and then has its saved level, experience and
                    // lock state copied in. Experience is stored as a string and parsed to
                    // BigInteger.
                    skill = SkillManager.CreateSkill(vo.id, 1);
                    skill.levelOriginal = vo.level;
                    skill.exp = BigInteger.Parse(vo.exp);
                    skill.isLock = vo.isLock;
                }
                else
                {
                    skill = SkillManager.CreateSkill(id, 1);
                    skill.levelOriginal = 1;
                }

                // The ContainsKey check drops saved ids that SkillManager.petDictionary no longer
                // lists, together with chest-1 skills.
                if (SkillManager.petDictionary.ContainsKey(skill.id) && SkillManager.petDictionary[skill.id].chest != 1)
                {
                    pm.petSkillList.Add(skill);
                }
            }
        }
        else
        {
            // Default pet skills: those with grade above 5 start locked.
            foreach (string id in SkillManager.petList)
            {
                Skill skill = SkillManager.CreateSkill(id, 1);
                if (skill.grade > 5)
                {
                    skill.isLock = true;
                }
                if (SkillManager.petDictionary[skill.id].chest != 1)
                {
                    pm.petSkillList.Add(skill);
                }
            }
        }
    }

    /// <summary>
    /// Loads difficulty, progress, monster skill data, scene level and phase. Missing keys get
    /// defaults: difficulty 1, progress 1, highest progress 1, phase None.
    /// </summary>
    private void ReadMission()
    {
        onReadMission.Invoke();

        if (PlayerPrefs.HasKey("Difficulty"))
        {
            mm.Difficulty = PlayerPrefs.GetInt("Difficulty");
        }
        else
        {
            mm.Difficulty = 1;
        }

        mm.missionProgress = PlayerPrefs.GetInt("MissionLevel");
        // GetInt returns 0 for a missing key, and 0 is raised to 1, so progress starts at the
        // first mission.
        if (mm.missionProgress == 0)
        {
            mm.missionProgress = 1;
        }
        mm.difficultyData.missionData.monsterSkill = PlayerPrefs.GetString("MissionSkillData", "");
        mm.difficultyData.missionEliteData.monsterSkill = PlayerPrefs.GetString("MissionEliteSkillData", "");

        if (PlayerPrefs.HasKey("SceneLevel"))
        {
            // Enum.Parse throws on a name that is not a SceneLevel member. That exception is not
            // caught here, so the rest of this step does not run.
            mm.sceneLevel = (SceneLevel)Enum.Parse(typeof(SceneLevel), PlayerPrefs.GetString("SceneLevel"));
        }

        if (PlayerPrefs.HasKey("HighestProgress"))
        {
            mm.highestProgress = PlayerPrefs.GetInt("HighestProgress");
        }
        else
        {
            mm.highestProgress = 1;
        }

        if (PlayerPrefs.HasKey("UnlockSecretSceneProgress"))
        {
            mm.unlockSecretSceneProgress = PlayerPrefs.GetInt("UnlockSecretSceneProgress");
        }

        if (PlayerPrefs.HasKey("LastMapPhaseType"))
        {
            mm.lastMapPhaseType = (MissionManager.PhaseType)Enum.Parse(typeof(MissionManager.PhaseType), PlayerPrefs.GetString("LastMapPhaseType"));
        }

        if (PlayerPrefs.HasKey("PhaseType"))
        {
            mm.phase = (MissionManager.PhaseType)Enum.Parse(typeof(MissionManager.PhaseType), PlayerPrefs.GetString("PhaseType"));
        }
        else
        {
            // With no saved phase, Phase_None is called instead of just assigning the field.
            mm.Phase_None();
        }
    }

    /// <summary>
    /// Only collects data: slot ids and the equip codes listed in "EquipIndex". CreateEquip builds
    /// the objects in the next frame.
    /// </summary>
    private void ReadEquip()
    {
        onReadEquip.Invoke();

        equipCodes = new List<string>();
        equipID1 = PlayerPrefs.GetString("PlayerEquip_1");
        equipID2 = PlayerPrefs.GetString("PlayerEquip_2");
        equipID3 = PlayerPrefs.GetString("PlayerEquip_3");

        if (PlayerPrefs.HasKey("EquipIndex"))
        {
            string[] codes = PlayerPrefs.GetString("EquipIndex").Split(',');
            foreach (string id in codes)
            {
                if (!string.IsNullOrEmpty(id))
                {
                    string code = PlayerPrefs.GetString(id);

                    // An id that is listed but has no code is removed from PlayerPrefs. It stays
                    // in the "EquipIndex" string until that key is rewritten.
                    if (string.IsNullOrEmpty(code))
                    {
                        PlayerPrefs.DeleteKey(id);
                    }
                    else
                    {
                        equipCodes.Add(code);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds each collected code into an Equip. A code that fails in MakeEquip or AddEquip is
    /// skipped silently, so later equips still load.
    /// </summary>
    private void CreateEquip()
    {
        onCreateEquip.Invoke();

        foreach (string code in equipCodes)
        {
            try
            {
                Equip equip = EquipUtils.MakeEquip(code);
                // The second argument is false when adding here during loading.
                pm.AddEquip(equip, false);
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Equips slot 1 if its saved id matches a loaded equip. If the id names no loaded equip, the
    /// slot key is deleted. DressEquip2 and DressEquip3 follow the same pattern for their slots.
    /// </summary>
    private void DressEquip1()
    {
        onDressEquip1.Invoke();
        if (!string.IsNullOrEmpty(equipID1))
        {
            Equip equip = pm.GetEquip(equipID1);
            if (equip != null)
            {
                pm.DressEquip(equip);
            }
            else
            {
                PlayerPrefs.DeleteKey("PlayerEquip_1");
            }
        }
    }

    private void DressEquip2()
    {
        onDressEquip2.Invoke();
        if (!string.IsNullOrEmpty(equipID2))
        {
            Equip equip = pm.GetEquip(equipID2);
            if (equip != null)
            {
                pm.DressEquip(equip);
            }
            else
            {
                PlayerPrefs.DeleteKey("PlayerEquip_2");
            }
        }
    }

    private void DressEquip3()
    {
        onDressEquip3.Invoke();
        if (!string.IsNullOrEmpty(equipID3))
        {
            Equip equip = pm.GetEquip(equipID3);
            if (equip != null)
            {
                pm.DressEquip(equip);
            }
            else
            {
                PlayerPrefs.DeleteKey("PlayerEquip_3");
            }
        }
    }

	/// <summary>
	/// 读取物品
	/// </summary>
    private void ReadItem()
    {
        // When "Item" exists, it replaces pm.ItemCode in one assignment. Otherwise item counts are
        // assembled from older separate keys, each read with a default of 0 when missing.
        onReadItem.Invoke();

        if (PlayerPrefs.HasKey("Item"))
        {
            string code = PlayerPrefs.GetString("Item");
            pm.ItemCode = code;
        }
        else
        {
            // The "SoulStone" value is first read as a string. An empty result is treated as a
            // value stored as an int and read with GetInt, while any other value is parsed as a
            // BigInteger.
            if (PlayerPrefs.HasKey("SoulStone"))
            {
                string value = PlayerPrefs.GetString("SoulStone");
                if (value == "")
                {
                    pm.AddItem("1201", PlayerPrefs.GetInt("SoulStone"));
                }
                else
                {
                    pm.AddItem("1201", BigInteger.Parse(value));
                }
            }

            pm.AddItem("1002", PlayerPrefs.GetInt("EquipStuff3"));
            pm.AddItem("1001", PlayerPrefs.GetInt("EquipStuff4"));

            pm.AddItem("1101", PlayerPrefs.GetInt("StuffPhysical", 0));
            pm.AddItem("1102", PlayerPrefs.GetInt("StuffFire", 0));
            pm.AddItem("1103", PlayerPrefs.GetInt("StuffIce", 0));
            pm.AddItem("1104", PlayerPrefs.GetInt("StuffThunder", 0));
        }
    }

	/// <summary>
	/// 读取宠物
	/// </summary>
    private void ReadPet()
    {
        // Collects the code of every id listed in "PetIndex". Blank codes are deleted instead of
        // collected, and errors for a single id are swallowed so the other pets still load.
        onReadPet.Invoke();
        petCodes = new List<string>();
        if (PlayerPrefs.HasKey("PetIndex"))
        {
            string[] codes = PlayerPrefs.GetString("PetIndex").Split(',');//分割用户宠物索引
            foreach (string id in codes)//依次读取用户宠物数据
            {
                if (string.IsNullOrEmpty(id))//若宠物索引为空，则不往下执行
                {
                    continue;
                }
                try
                {
                    string code = PlayerPrefs.GetString(id);

                    // IsNullOrWhiteSpace already covers the null and empty cases, so
                    // whitespace-only codes are also treated as missing.
                    if (string.IsNullOrEmpty(code) || string.IsNullOrWhiteSpace(code))
                    {
                        PlayerPrefs.DeleteKey(id);
                        continue;
                    }
                    try
                    {
                        petCodes.Add(code);
                    }
                    catch
                    {
                        PlayerPrefs.DeleteKey(id);
                    }
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>
    /// Parses every collected code, adds all pets in one call, then calls SavePet. PetVO.Parse is
    /// not wrapped in a try here, so a code that fails to parse stops this step.
    /// </summary>
    private void AddPet()
    {
        onAddPet.Invoke();
        List<PetVO> petVOs = new List<PetVO>();
        foreach (string e in petCodes)
        {
            petVOs.Add(PetVO.Parse(e));
        }
        pm.AddPet(petVOs.ToArray());

        SavePet();
    }

    private void ReadSkill()
    {
        onReadSkill.Invoke();

        try
        {
            if (PlayerPrefs.HasKey("CardSkill"))
            {
                pm.skillCardController.Code = PlayerPrefs.GetString("CardSkill");
            }
        }
        catch
        {
            DW.Log("CardSkillError");
        }

        try
        {
            if (PlayerPrefs.HasKey("ArtifactSkill"))
            {
                pm.skillArtifactController.Code = PlayerPrefs.GetString("ArtifactSkill");
            }
        }
        catch
        {
            DW.Log("ArtifactSkillError");
        }

        try
        {
            if (PlayerPrefs.HasKey("EyeSkill"))
            {
                pm.skillEyeController.Code = PlayerPrefs.GetString("EyeSkill");
            }
        }
        catch
        {
            DW.Log("EyeSkillError");
        }

        try
        {
            if (PlayerPrefs.HasKey("ArrowSkill"))
            {
                pm.skillArrowController.Code = PlayerPrefs.GetString("ArrowSkill");
            }
        }
        catch
        {
            DW.Log("ArrowSkillError");
        }

        try
        {
            if (PlayerPrefs.HasKey("TodoSkillSpoils"))
            {
                pm.AddTodoSkill(PlayerPrefs.GetString("TodoSkillSpoils"));
            }
        }
        catch
        {
            DW.Log("TodoSkillSpoils");
        }

        try
        {
            if (PlayerPrefs.HasKey("PoolSkillSpoils"))
            {
                pm.AddPoolSkill(PlayerPrefs.GetString("PoolSkillSpoils"));
            }
        }
        catch
        {
            DW.Log("PoolSkillSpoils");
        }
    }

    /// <summary>
    /// Missing "Hero1" yields an empty string from GetString, which is assigned as the player code.
    /// </summary>
    private void ReadHero()
    {
        onReadHero.Invoke();

        try
        {
            pm.PlayerCode = PlayerPrefs.GetString("Hero1");
        }
        catch
        {
            DW.Log("Hero1");
        }
    }

    /// <summary>
    /// Restores vitals and counters one by one, each in its own try block so a corrupt value only
    /// skips itself. HP, Gold and PrewarHP are stored as strings because they are BigInteger
    /// values.
    /// </summary>
    private void ReadPlayer()
    {
        onReadPlayer.Invoke();

        try
        {
            if (PlayerPrefs.HasKey("MP"))
            {
                pm.player.mpController.mp = PlayerPrefs.GetFloat("MP");
            }
        }
        catch
        {
            DW.Log("MPError");
        }

        try
        {
            if (PlayerPrefs.HasKey("HP"))
            {
                pm.player.mainBody.SetHP(BigInteger.Parse(PlayerPrefs.GetString("HP")));
            }
        }
        catch
        {
            DW.Log("HPError");
        }

        try
        {
            if (PlayerPrefs.HasKey("Gold"))
            {
                // Gold is added to whatever pm already holds rather than assigned.
                pm.AddGold(BigInteger.Parse(PlayerPrefs.GetString("Gold")));
            }
        }
        catch
        {
            DW.Log("GoldError");
        }

        try
        {
            if (PlayerPrefs.HasKey("DeviceLevel"))
            {
                pm.player.deviceRole.level = PlayerPrefs.GetInt("DeviceLevel");
            }
        }
        catch
        {
            DW.Log("DeviceLevelError");
        }

        try
        {
            if (PlayerPrefs.HasKey("CardChangeCount"))
            {
                pm.cardChangeCount = PlayerPrefs.GetInt("CardChangeCount");
            }
        }
        catch
        {
            DW.Log("CardChangeCountError");
        }

        try
        {
            if (PlayerPrefs.HasKey("PrewarMP"))
            {
                pm.prewarMP = PlayerPrefs.GetFloat("PrewarMP");
            }
        }
        catch
        {
            DW.Log("PrewarMPError");
        }

        try
        {
            if (PlayerPrefs.HasKey("PrewarHP"))
            {
                pm.prewarHP = BigInteger.Parse(PlayerPrefs.GetString("PrewarHP"));
            }
        }
        catch
        {
            DW.Log("PrewarHPError");
        }
    }

    /// <summary>
    /// Resumes play in the saved phase. Most phases reopen through their Phase_ call or OpenMission
    /// with the saved mission progress, and phases with a stored code pass that code back. Unknown
    /// values fall back to Phase_None.
    /// </summary>
    public void ReadPhase()
    {
        switch (mm.phase)
        {
            case MissionManager.PhaseType.Difficulty:
                mm.Phase_Difficulty();
                break;
            case MissionManager.PhaseType.Map:
                // With a saved map code, the same map is reopened. Without one, Phase_Map is
                // called with no argument.
                if (PlayerPrefs.HasKey("PrewarMap"))
                {
                    mm.Phase_Map(PlayerPrefs.GetString("PrewarMap"));
                }
                else
                {
                    mm.Phase_Map();
                }
                break;
            case MissionManager.PhaseType.CommonFarm:
                mm.OpenMission(mm.missionProgress, SceneType.FARM, SceneLevel.COMMON);
                break;
            case MissionManager.PhaseType.CommonBattle:
                mm.OpenMission(mm.missionProgress, SceneType.BATTLE, SceneLevel.COMMON);
                break;
            case MissionManager.PhaseType.EliteBattle:
                mm.OpenMission(mm.missionProgress, SceneType.BATTLE, SceneLevel.ELITE);
                break;
            case MissionManager.PhaseType.BossBattle:
                mm.OpenMission(mm.missionProgress, SceneType.BATTLE, SceneLevel.BOSS);
                break;
            case MissionManager.PhaseType.BigBossBattle:
                mm.OpenMission(mm.missionProgress, SceneType.BATTLE, SceneLevel.BIGBOSS);
                break;
            case MissionManager.PhaseType.SkillSpoilsTode:
                mm.Phase_SkillSpoilsTode(PlayerPrefs.GetString("TodoSkillSpoils"));
                break;
            case MissionManager.PhaseType.SkillSpoilsPool:
                mm.Phase_SkillSpoilsPool(PlayerPrefs.GetString("PoolSkillSpoils"));
                break;
            case MissionManager.PhaseType.Embattle:
                mm.Phase_Embattle();
                break;
            case MissionManager.PhaseType.Eyes:
                mm.Phase_IntoEyes();
                break;
            case MissionManager.PhaseType.Postwar:
                mm.Phase_Postwar(PlayerPrefs.GetString("PostwarSpoils"));
                break;
            case MissionManager.PhaseType.Dead:
                mm.Phase_DeadOver();
                break;
            case MissionManager.PhaseType.None:
                mm.Phase_None();
                break;
            case MissionManager.PhaseType.SelectArtifactCard:
                if (PlayerPrefs.HasKey("ArtifactSkillReward"))
                {
                    mm.Phase_SelectArtifactCard(PlayerPrefs.GetString("ArtifactSkillReward"));
                }
                else
                {
                    mm.Phase_SelectArtifactCard(mm.sceneLevel);
                }
                break;
            case MissionManager.PhaseType.InheritSkill:
                mm.Phase_InheritSkill();
                break;
            case MissionManager.PhaseType.InheritPet:
                mm.Phase_InheritPet();
                break;
            case MissionManager.PhaseType.SynthesisPet:
                mm.Phase_IntoSynthesisPet();
                break;
            case MissionManager.PhaseType.SkillShop:
                // Skill and pet shops share the "ShopItemCode" key. Without it, each shop case
                // calls Phase_IntoShop with its own ShopType.
                if (PlayerPrefs.HasKey("ShopItemCode"))
                {
                    mm.Phase_IntoShop(PlayerPrefs.GetString("ShopItemCode"));
                }
                else
                {
                    mm.Phase_IntoShop(ShopType.SKILL);
                }
                break;
            case MissionManager.PhaseType.PetShop:
                if (PlayerPrefs.HasKey("ShopItemCode"))
                {
                    mm.Phase_IntoShop(PlayerPrefs.GetString("ShopItemCode"));
                }
                else
                {
                    mm.Phase_IntoShop(ShopType.PET);
                }
                break;
            case MissionManager.PhaseType.Rest:
                mm.Phase_IntoRest();
                break;
            case MissionManager.PhaseType.WarSettle:
                mm.Phase_WarSettle(PlayerPrefs.GetString("WarSettle"));
                break;
            // SecretBattle has no resume action, so the phase field stays as loaded and no Phase_
            // method is called.
            case MissionManager.PhaseType.SecretBattle:
                break;
            default:
                mm.Phase_None();
                break;
        }
    }
}
