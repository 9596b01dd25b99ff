/*
 * Connects the hero panel's sub-planes (equipment, talents, forge, adventure, pets, altar, runes,
 * lucky draw and setup) to PlayerManager (pm) and other managers, in both directions. UI events
 * call pm methods such as DecomposeEquip, DressEquip, UpgradeEquip or SynthesisPet. pm's change
 * events for gold, level, equipment, talents and pets refresh the matching planes, or open a
 * plane's tip marker when that plane is hidden. All wiring happens once in InitPanelEvent, which
 * Start calls before it raises onInitComplete. Bulk sell or decompose of grade 4 and above asks
 * for confirmation through Alert first.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class HeroMediator : Mediator
{
    // Use this for initialization
    void Start () {
        InitPanelEvent();
        onInitComplete.Invoke(this);
    }


    void InitPanelEvent()
    {
        // Each time the hero panel opens, the three equipped slots are re-read from
        // pm.equipController and the talent count is redrawn.
        MonoSingleton<UIManager>.Instance.heroPanel.onOpen.AddListener(()=> {
            RefreshPlayerProperty();
            UpdateEquipPlane();
            UpdatePetBattlePlane();
            UpdateTalent();
        });
        um.heroPanel.equipPlane.onPartsClickEvent.AddListener((int value)=> {
            // All three boxes are hidden first so that only the box for the clicked part is left
            // visible; a value outside 1 to 3 leaves all three hidden.
            um.heroPanel.equipPlane.box1.gameObject.SetActive(false);
            um.heroPanel.equipPlane.box2.gameObject.SetActive(false);
            um.heroPanel.equipPlane.box3.gameObject.SetActive(false);
            switch (value)
            {
                case 1:
                    um.heroPanel.equipPlane.box1.gameObject.SetActive(true);
                    break;
                case 2:
                    um.heroPanel.equipPlane.box2.gameObject.SetActive(true);
                    break;
                case 3:
                    um.heroPanel.equipPlane.box3.gameObject.SetActive(true);
                    break;
            }
        });
        um.heroPanel.equipPlane.clickEquipEvent.AddListener((Equip equip) => {
            // The second argument is true for unequipped items and false for equipped ones.
            um.equipTipsPanel.SetEquipTips(equip, !equip.isEquip);
        });
        um.heroPanel.equipPlane.parts1Data.onMouseClick.AddListener(EquipChangeClickHandle);
        um.heroPanel.equipPlane.parts2Data.onMouseClick.AddListener(EquipChangeClickHandle);
        um.heroPanel.equipPlane.parts3Data.onMouseClick.AddListener(EquipChangeClickHandle);
        um.heroPanel.equipPlane.onSell.AddListener((Equip equip)=> {
            // Single-item decomposition asks for confirmation only at grade 4 and above. The item
            // is passed to Alert as its argument and comes back as v in the confirm callback, and
            // the cancel callback does nothing.
            if(equip.grade >= 4)
            {
                Alert.Show("确认分解", (object v) => {
                    pm.DecomposeEquip(new Equip[] { v as Equip });
                }, (object v) => {
                }, equip);
            }
            else
            {
                pm.DecomposeEquip(new Equip[] { equip });
            }
            
        });
        um.heroPanel.equipPlane.onUpgrade.AddListener((Equip equip) => {
            pm.UpgradeEquip(equip);
        });
        // Sell buttons 1 to 4 pass their grade to SellClickHandle, which asks for confirmation
        // only for grade 4.
        um.heroPanel.equipPlane.sellBtn1.onClick.AddListener(()=> {
            SellClickHandle(1);
        });
        um.heroPanel.equipPlane.sellBtn2.onClick.AddListener(()=> {
            SellClickHandle(2);
        });
        um.heroPanel.equipPlane.sellBtn3.onClick.AddListener(()=> {
            SellClickHandle(3);
        });
        um.heroPanel.equipPlane.sellBtn4.onClick.AddListener(()=> {
            SellClickHandle(4);
        });

        um.heroPanel.talentPlane.onUpgrade.AddListener(OnUpdateTalentHandle);
        um.heroPanel.talentPlane.onReset.AddListener(OnResetTalentHandle);

        // Decompose buttons 1 to 5 pass their grade; grades 4 and 5 go through a confirmation
        // prompt in DecomposeClickHandle.
        um.heroPanel.forgePlane.decompose1Btn.onClick.AddListener(()=> {
            DecomposeClickHandle(1);
        });
        um.heroPanel.forgePlane.decompose2Btn.onClick.AddListener(()=> {
            DecomposeClickHandle(2);
        });
        um.heroPanel.forgePlane.decompose3Btn.onClick.AddListener(()=> {
            DecomposeClickHandle(3);
        });
        um.heroPanel.forgePlane.decompose4Btn.onClick.AddListener(()=> {
            DecomposeClickHandle(4);
        });
        um.heroPanel.forgePlane.decompose5Btn.onClick.AddListener(()=> {
            DecomposeClickHandle(5);
        });
        um.heroPanel.forgePlane.onForge.AddListener(ForgeEquipHandle);

        um.heroPanel.adventurePlane.onAdventureClick.AddListener((int value)=> {
            CreateSecretMission(value);
        });

        um.equipTipsPanel.onDecompose.AddListener(OnDecomposeEquip);
        um.equipTipsPanel.onDressEquip.AddListener(OnDressEquipHandle);
        
        um.heroPanel.propertyPlane.upgradeBtn.onClick.AddListener(()=> {
            pm.PlayerUpgrade();
        });
        // Set here and again on every level change (Event_PlayerLevelUp) and gold change.
        um.heroPanel.propertyPlane.needGoldText.text = BigIntegerExtensions.Counting(pm.player.needExp);
        um.heroPanel.propertyPlane.UpdateGold();
        pm.onGoldChange.AddListener(um.heroPanel.propertyPlane.UpdateGold);

        um.heroPanel.propertyPlane.promotionBtn.onClick.AddListener(() => {
            PlayerManager.Instance.AddGemstone(BigIntegerUtils.Exponential(pm.player.level, Constant.playerBaseExp, Constant.playerGrowthExp));
        });

        pm.onAddPet.AddListener(value => {
            // Tip markers open only when their plane is not active, so a change the player can
            // already see raises no marker. The onPet and onEquip handlers below close the markers
            // again when the player opens those planes.
            if (!um.heroPanel.petPlane.gameObject.activeSelf)
                um.heroPanel.petPlaneTip.open();
        });
       

        pm.onDressEquip.AddListener((Equip equip) => {
            // Talents are redrawn only while that plane is visible, but the equipped slots and the
            // equipment data are always refreshed.
            if(um.heroPanel.talentPlane.gameObject.activeSelf)
                um.heroPanel.talentPlane.UpdateTalent();
            UpdateEquipPlane();
            um.heroPanel.equipPlane.UpdateEquipData();
        });

        pm.onUnDressEquip.AddListener((Equip equip) => {
            um.heroPanel.equipPlane.UpdateEquipData();
        });

        // onTalentChange has two listeners. This one refreshes the talent texts while the hero
        // panel is active, and the lambda below toggles the talent tip and redraws the count.
        pm.onTalentChange.AddListener(Event_AddSkillForTalent);
        pm.onLevelChange.AddListener(Event_PlayerLevelUp);
        // Player initialisation goes through the same handler as a level-up, so the gold-needed
        // text and the talent count are filled from the loaded player.
        pm.onInitPlayer.AddListener(Event_PlayerLevelUp);
        pm.onRemoveEquip.AddListener(DecomposeEquipHandle);
        pm.onAddEquip.AddListener((Equip equip) => {
            um.heroPanel.equipPlane.AddEquip(equip);
            if (!um.heroPanel.equipPlane.gameObject.activeSelf)
                um.heroPanel.equipPlaneTip.open();
        });

        pm.onTalentChange.AddListener(()=> {
            // The tip stays open while any talent points remain and closes when the count reaches
            // zero.
            if(pm.talentCount != 0)
                um.heroPanel.talentPlaneTip.open();
            else
                um.heroPanel.talentPlaneTip.close();
            UpdateTalent();
        });
        
        pm.onPetExpChange.AddListener((Pet[] pet)=> {
            um.heroPanel.petPlane.propertyBox.UpdatePet();
            um.heroPanel.petPlane.UpdatePetShowImageLevel();
        });

        pm.onClearEquip.AddListener(() =>
        {
            um.heroPanel.equipPlane.Clear();
        });

        um.heroPanel.petPlane.propertyBox.onLock.AddListener((Pet pet) => {
            // This toggles the lock: the new state is the opposite of the pet's current isLock.
            pm.PetLock(pet, !pet.isLock);
        });

        um.heroPanel.altarPlane.onSynthesisPet.AddListener((Pet[] pets) =>
        {
            pm.SynthesisPet(pets);
        });

        um.heroPanel.petPlane.fragmenPlane.onSynthesis.AddListener((PetFragment pf) =>
        {
            // The save event is raised and the fragment UI is refreshed only when
            // AddFragmentUnlockPet returns true.
            if (PlayerManager.Instance.AddFragmentUnlockPet(pf))
            {
                PlayerManager.Instance.onPetFragmentSave.Invoke();
                um.heroPanel.petPlane.fragmenPlane.UpdateUI();
            }
        });
        um.heroPanel.onPet.AddListener(()=> {
            um.heroPanel.petPlaneTip.close();
        });

        um.heroPanel.onEquip.AddListener(()=> {
            um.heroPanel.equipPlaneTip.close();
        });

        um.heroPanel.runePlane.onRecast.AddListener(()=> {
            // The new rune keeps the current rune's part and gets a random first argument from 1
            // to 5, because Random.Range with int arguments excludes the upper bound 6.
            Rune rune = RuneUtils.CreateRune(UnityEngine.Random.Range(1, 6), um.heroPanel.runePlane.currentRune.part);
            um.heroPanel.runePlane.SetEquipTips(rune);
        });

        um.heroPanel.luckDrawPlane.onBuy.AddListener((TreasureItem value , string id)=> {
            
            PlayerManager.Instance.AddUnlockSkill(value.id, 1);
            // The alert only informs the player, and its callback does nothing. Ids that start
            // with "A" also get one level added in the ability controller after they are unlocked.
            Alert.Show("恭喜你解锁了" + SkillManager.CreateSkill(value.id, 1).name, (object v) =>
            {
            });
            if (value.id.StartsWith("A"))
            {
                PlayerManager.Instance.skillAbilityController.AddSkillLevel(value.id, 1);
            }

            um.heroPanel.luckDrawPlane.buyTreasurePlane.gameObject.SetActive(false);
            um.heroPanel.luckDrawPlane.UpdateBox();

        });

        um.heroPanel.setupPlane.mainBtn.onClick.AddListener(() =>
        {
            // Returning to the main menu stops fighting, hides the pet, destroys the current scene
            // and closes each listed panel, so none of them stays open over the main panel.
            um.mainPanel.OpenPanel(null);
            um.heroPanel.CloseAll();
            PlayerManager.Instance.Fight(false);
            PlayerManager.Instance.HidePet();
            MissionManager.Instance.DestroyScene();
            um.petBattlePanel.ClosePanel();
            um.petSynthesisPanel.ClosePanel();
            um.skillSynthesisPanel.ClosePanel();
            um.skillSpoilsPanel.ClosePanel();
            um.inheritPetPanel.ClosePanel();
            um.inheritSkillPanel.ClosePanel();
            um.shopPanel.ClosePanel();
            um.storePanel.ClosePanel();
            um.eyesPanel.ClosePanel();
            um.selectSkillPanel.ClosePanel();
            um.settlePanel.ClosePanel();
            um.mapPanel.ClosePanel();
            um.postwarPanel.ClosePanel();
            um.difficultyPanel.ClosePanel();
        });

        um.heroPanel.setupPlane.dropdown.onValueChanged.AddListener((int v)=>{
            // The dropdown index is stored directly as LanguageManager.type.
            LanguageManager.type = v;
        });

        UpdateBtn();
    }

	/// <summary>
	/// Goes through pm.petList in order and collects pets that are unlocked, not fighting and one
	/// grade below value; for example, value 3 collects grade 2 pets. Synthesis runs when exactly
	/// five have been collected. The count then moves past 5, so synthesis runs at most once per
	/// call.
	/// </summary>
	private void PetCompose(int value)
	{
        Pet pet;
        List<Pet> list = new List<Pet>();
        for (int i = 0; i < pm.petList.Count; i++)
        {
            pet = pm.petList[i];
            if (pet.grade == value - 1 && !pet.isLock && !pet.isFight)
            {
                list.Add(pet);
                if(list.Count == 5)
                {
                    pm.SynthesisPet(list.ToArray());
                }
            }
        }
    }

    void UpdatePetBattlePlane()
    {
    }

    void UpdateRunePlane()
    {

    }

    /// <summary>
    /// Copies the three equipped slots from pm.equipController into the plane's slot images. This
    /// runs when the panel opens and after equipment is dressed.
    /// </summary>
    void UpdateEquipPlane()
    {
        um.heroPanel.equipPlane.parts1Data.equip = pm.equipController.parts1;
        um.heroPanel.equipPlane.parts2Data.equip = pm.equipController.parts2;
        um.heroPanel.equipPlane.parts3Data.equip = pm.equipController.parts3;
    }

    void UpdateTalent()
    {
        um.heroPanel.talentPlane.talentCountText.text = pm.talentCount.ToString();
    }

    void UpdateCardPlane()
    {
        foreach (var item in pm.player.cardController.cardList)
        {
            um.heroPanel.cardPlane.SetCard(item);
        }
    }
    /// <summary>
    /// Only a non-null result from MakeEquipHandle updates the forge view.
    /// </summary>
    void ForgeEquipHandle(int grade,int parts)
    {
        Equip equip = PlayerManager.Instance.MakeEquipHandle(grade, parts);
        if (equip != null)
            um.heroPanel.forgePlane.UpdateForge(equip);
    }

    void CreateSecretMission(int value)
    {
        MissionManager.Instance.CreateSecretMission(value);
    }

    /// <summary>
    /// Grades below 4 are decomposed at once. For grades 4 and 5, Alert hands value back as object,
    /// which is why DecomposeHandle takes an object and casts it to int.
    /// </summary>
    void DecomposeClickHandle(int value)
    {
        if (value < 4)
        {
            DecomposeHandle(value);
        }
        else
        {
            Alert.Show("确认分解", DecomposeHandle, null, value);
        }
    }

    /// <summary>
    /// Collects every unequipped item of the given grade from pm.equipList and decomposes them as
    /// one batch, then refreshes the forge materials. DecomposeEquip is called even when no item
    /// matches.
    /// </summary>
    void DecomposeHandle(object value)
    {
        List<Equip> list = new List<Equip>();

        foreach (var equip in pm.equipList)
        {
            if (equip.grade == (int)value && !equip.isEquip)
            {
                list.Add(equip);
            }
        }
        pm.DecomposeEquip(list.ToArray());
        um.heroPanel.forgePlane.UpdateStuffHandle();
    }

    void SellClickHandle(int value)
    {
        if (value < 4)
        {
            SellHandle(value);
        }
        else
        {
            // The cancel callback here is an empty lambda, whereas the decompose prompt passes
            // null.
            Alert.Show("确认出售", SellHandle, (object v) => { }, value);
        }
    }

    /// <summary>
    /// Uses the same selection as DecomposeHandle, but makes no call when nothing matches and does
    /// not refresh the forge plane.
    /// </summary>
    void SellHandle(object value)
    {
        List<Equip> list = new List<Equip>();
        foreach (var equip in pm.equipList)
        {
            if (equip.grade == (int)value && !equip.isEquip)
            {
                list.Add(equip);
            }
        }
        if (list.Count > 0)
            pm.DecomposeEquip(list.ToArray());
    }

    /// <summary>
    /// The cast assumes that slot images are EquipImage. The tips open with false, the same value
    /// used for equipped items in the list click handler.
    /// </summary>
    void EquipChangeClickHandle(GameImage gameImage)
    {
        um.equipTipsPanel.SetEquipTips((gameImage as EquipImage).equip, false);
    }

    /// <summary>
    /// If the item is worn, its slot image is cleared first and the item is marked unequipped
    /// before it is decomposed. For example, an item with parts 2 clears parts2Data, so that slot
    /// no longer shows the decomposed item.
    /// </summary>
    void OnDecomposeEquip(Equip equip)
    {
        
        if (equip.isEquip)
        {
            if (equip.parts == 1)
                um.heroPanel.equipPlane.parts1Data.equip = null;
            if (equip.parts == 2)
                um.heroPanel.equipPlane.parts2Data.equip = null;
            if (equip.parts == 3)
                um.heroPanel.equipPlane.parts3Data.equip = null;
        }
        equip.isEquip = false;
        pm.DecomposeEquip(new Equip[] { equip });
    }

    void OnDressEquipHandle(Equip equip)
    {
        pm.DressEquip(equip);
    }

    void UpdateEquipList(List<Equip> list)
    {
        um.heroPanel.equipPlane.AddEquipList(list);
        um.ClosePanel(um.equipTipsPanel);
    }

    void OnUpdateTalentHandle(Talent talent)
    {
        pm.AddSkillForTalent(talent);
    }

    /// <summary>
    /// After the reset, the talent view is redrawn and the reset counter is re-read from the count
    /// of item "2001".
    /// </summary>
    void OnResetTalentHandle()
    {
        pm.ResetTalent();
        um.heroPanel.talentPlane.UpdateTalent();
        um.heroPanel.talentPlane.talentResetCountText.text = PlayerManager.Instance.GetItemCount("2001").ToString();
    }

    void RefreshPlayerProperty()
    {

    }

    void DecomposeEquipHandle(Equip[] e)
    {
        um.heroPanel.equipPlane.RemoveEquip(e);
    }


    /// <summary>
    /// Runs on every talent change, but updates the talent texts only while the hero panel is
    /// active.
    /// </summary>
    void Event_AddSkillForTalent()
	{
        RefreshPlayerProperty();
        if (um.heroPanel.gameObject.activeSelf)
        {
            um.heroPanel.talentPlane.talentCountText.text = pm.talentCount.ToString();
            um.heroPanel.talentPlane.talentResetCountText.text = PlayerManager.Instance.GetItemCount("2001").ToString();
            um.heroPanel.talentPlane.UpdateTalent();
        }
    }

    /// <summary>
    /// Reformats the gold needed for the next level from player.needExp using
    /// BigIntegerExtensions.Counting, then redraws the talent count.
    /// </summary>
    void Event_PlayerLevelUp() {
        RefreshPlayerProperty();
        um.heroPanel.propertyPlane.needGoldText.text = BigIntegerExtensions.Counting(pm.player.needExp);
        UpdateBtn();
        UpdateTalent();
    }

    void UpdateBtn()
    {
        
    }
}
