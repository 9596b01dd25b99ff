/*
 * Connects the battle screen to mission and player events. Start registers every listener once, in
 * a fixed order, and then invokes onInitComplete, while Update runs LoopPet each frame to finish
 * pet drags. Listeners refresh hp, mp, exp, gold and level labels, switch controllers and panels
 * as missions start, end or fail, and route post-battle rewards. The onPhasePostwar listener
 * stores spoilsData, which onPhasePostwarOver and OnPostwarEvent read later; in auto battle it
 * picks the next mission from progress and R() results on elite and training rates. Drag flags set
 * by pet panel events are shared with LoopPet, which reads them on release.
 */
using DG.Tweening;
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.Events;
using System.Numerics;
using UnityEngine.SceneManagement;

public class MissionMediator : Mediator
{
    /// <summary>
    /// Pointer-zone flags, set by the pet panel's enter events and cleared by its exit events;
    /// LoopPet reads them on release to decide where a dragged pet lands.
    /// </summary>
    bool putPetPanelEnter;
    bool putPetBattleEnter;
    /// <summary>
    /// Image being dragged; set on press, and set back to null by LoopPet after each release it
    /// handles, or at once when a box press is refused.
    /// </summary>
    PetImage currentPetImage;
    /// <summary>
    /// Which side the drag began on: downBoxPet for the pet box, downBattlePet for the battle area.
    /// Pressing a battle pet clears downBoxPet; LoopPet clears both.
    /// </summary>
    bool downBoxPet;
    bool downBattlePet;

    /// <summary>
    /// True once the closing monsters of a battle scene have been given immunities, so the kill
    /// listener applies that only once; onCreateMission and onSceneOver set it back to false.
    /// </summary>
    bool rage;

    /// <summary>
    /// Order matters: InitBattleEvent primes labels from live player values, and onInitComplete is
    /// invoked only after every listener below is registered.
    /// </summary>
    new void Start()
    {
        InitEvent();           //UI物件事件初始化(在此收視覺物件的事件)

        InitSpoilsEvent();
       
        InitPetEvent();         //設置寵物面方板
        InitBattleEvent();      //戰鬥事件初始與場景加載
        

        onInitComplete.Invoke(this);

    }

    new void Update()
    {
        LoopPet();
    }

    void InitSpoilsEvent()
    {
        // Added before InitBattleEvent adds Event_SecretMissionComplete to the same event; this
        // listener opens the spoils panel and grants the secret mission rewards.
        mm.onSecretMissionComplete.AddListener((s) =>
        {
            um.OpenPanel(um.spoilsPanel);

            // The spoils are shown first and then applied: each equip is passed whole to AddEquip,
            // each pet only by its modelId. A null equips or pets list is skipped.
            SpoilsMissionData spoilsData = MonoSingleton<SpoilsManager>.Instance.MissionSpoils();

            um.spoilsPanel.SetSpols(spoilsData);

            if (spoilsData.equips != null)
                foreach (var item in spoilsData.equips)
                {
                    pm.AddEquip(item);
                }

            if (spoilsData.pets != null)
                foreach (var item in spoilsData.pets)
                {
                    pm.AddPet(item.modelId);
                }

        });
    }

    //**********初始化面方事件
    #region 面方Person

    void InitPetEvent()
    {
        // The cost label is refreshed after each upgrade because PlayerUpgrade changes needExp; a
        // level bought in the hero menu or read from the save refreshes it in Event_PlayerLevelUp.
        um.battleUIPanel.levelupNeedText.text = pm.player.needExp.Counting();
        um.battleUIPanel.levelupBtn.onClick.AddListener(() =>
        {
            pm.PlayerUpgrade();

            um.battleUIPanel.levelupNeedText.text = pm.player.needExp.Counting();

        });

        // The four zone events only toggle flags; nothing moves until the button is released in
        // LoopPet.
        um.battlePetPanel.onPetBoxEnter.AddListener(() =>
        {
            putPetPanelEnter = true;
        });
        um.battlePetPanel.onPetBoxExit.AddListener(() =>
        {
            putPetPanelEnter = false;
        });
        um.battlePetPanel.onPetBattleEnter.AddListener(() =>
        {
            putPetBattleEnter = true;
        });
        um.battlePetPanel.onPetBattleExit.AddListener(() =>
        {
            putPetBattleEnter = false;
        });

        // A box pet starts a drag only while the fight count is below battlePetCount: with a limit
        // of 3 and 3 pets fighting, currentPetImage is cleared, no line is shown and the later
        // release hits the early return in LoopPet.
        um.battlePetPanel.onBoxPetDown.AddListener(value =>
        {
            currentPetImage = value as PetImage;

            if (pm.GetFightPetCount() >= pm.player.property.battlePetCount.value)
            {
                currentPetImage = null;

                return;
            }

            // Horizontal scrolling is turned off during a drag so the pet list does not scroll
            // under the finger; LoopPet turns it back on when the drag ends.
            um.battlePetPanel.scrollRect.horizontal = false;

            um.battlePetPanel.petLine.gameObject.SetActive(true);

            um.battlePetPanel.petLine.petTransform = currentPetImage.GetComponent<RectTransform>();

            downBoxPet = true;
        });

        // A pet already in battle has no count check and leaves scroll state alone; clearing
        // downBoxPet keeps LoopPet from treating this drag as a box drag.
        um.battlePetPanel.onBattlePetDown.AddListener(value =>
        {
            currentPetImage = value as PetImage;

            um.battlePetPanel.petLine.gameObject.SetActive(true);

            um.battlePetPanel.petLine.petTransform = currentPetImage.GetComponent<RectTransform>();

            downBattlePet = true;
            downBoxPet = false;
        });
    }

    /// <summary>
    /// Handles the release of a pet drag; Update calls it each frame.
    /// </summary>
    void LoopPet()
    {
        // GetMouseButtonUp(0) is true only in the frame the primary button is released, so this
        // body runs once per release.
        if (Input.GetMouseButtonUp(0))
        {
            um.battlePetPanel.petLine.petTransform = null;

            um.battlePetPanel.petLine.gameObject.SetActive(false);

            // The line is hidden on every release; a box pet dropped back on the box, or a drop
            // outside both zones, cancels the drag: scrolling comes back and the drag state is
            // cleared.
            if (!downBoxPet && !downBattlePet) return;

            um.battlePetPanel.scrollRect.horizontal = true;

            // && binds tighter than ||, so this reads (box drag released over the box) or
            // (released over neither zone). A battle pet released over the box fails both parts
            // and goes on to the return-to-box branch.
            if (downBoxPet && putPetPanelEnter || !putPetPanelEnter && !putPetBattleEnter)
            {
                downBoxPet = false;
                downBattlePet = false;
                currentPetImage = null;
                return;
            }

            if (currentPetImage)
            {

                RectTransform rectTransform = currentPetImage.GetComponent<RectTransform>();
                // Both anchors are set to the center so anchoredPosition below is an offset from
                // the parent's center.
                rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
                rectTransform.anchorMin = new Vector2(0.5f, 0.5f);

                // Battle pet dropped on the box: SetPetToBox gets the pet and the dragged image is
                // destroyed. The parent check skips images whose parent is already putPetBox.
                if (putPetPanelEnter && downBattlePet && currentPetImage.transform.parent != um.battlePetPanel.putPetBox)
                {
                    um.battlePetPanel.SetPetToBox(currentPetImage.pet);
                    Destroy(currentPetImage.gameObject);
                }

                if (putPetBattleEnter && downBoxPet)
                {
                    // The drop point is shifted down by half the image height: mousePoint (100,
                    // 200) with sizeDelta.y 80 gives (100, 160). SetPetToBattle then gets the pet
                    // and that same point.
                    Vector2 v2 = um.battlePetPanel.petLine.mousePoint + new Vector2(0, -rectTransform.sizeDelta.y / 2);

                    rectTransform.anchoredPosition = v2;

                    um.battlePetPanel.SetPetToBattle(currentPetImage.pet, v2);
                }

                // A battle pet moved within the battle area is only repositioned; SetPetToBattle
                // is not called again.
                if (putPetBattleEnter && downBattlePet)
                {
                    Vector2 v2 = um.battlePetPanel.petLine.mousePoint + new Vector2(0, -rectTransform.sizeDelta.y / 2);

                    rectTransform.anchoredPosition = v2;
                }



                // The drag state is cleared after a handled drop, and the count label is rebuilt
                // from the live fight count.
                downBoxPet = false;
                downBattlePet = false;
                currentPetImage = null;

                um.battlePetPanel.petCountText.text = pm.GetFightPetCount() + " / " + pm.player.property.battlePetCount.value;

            }
        }
    }
    #endregion

    //**********戰鬥事件
    #region Battle
    void InitBattleEvent()
    {
        //玩家數值監聽初始化
        pm.onHpChange.AddListener(Event_PlayerHpChange);
        pm.onMpChange.AddListener(Event_PlayerMpChange);
        pm.onGoldChange.AddListener(Event_PlayerGoldChange);
        pm.onExpChange.AddListener(Event_PlayerExpChange);
        pm.onDead.AddListener(Event_PlayerDead);

        pm.onUpdateSkill.AddListener(Event_AddSkillForTalent);

        // Card skill changes and skill changes both rebuild the skill bar from the active and card
        // skill lists.
        pm.onUpdateCardSkill.AddListener((v) => {

            UpdatePlayerActiveSkill();

        });

        pm.onUpdateSkill.AddListener((v) => {

            UpdatePlayerActiveSkill();

        });

        // Hp and exp labels are written once here so they show current values before the first
        // change event; mp and gold labels wait for their events.
        Event_PlayerHpChange();
        Event_PlayerExpChange();


        // The auto button only flips mm.autoBattle; the button's look is refreshed from
        // onAutoBattleChange, not from the click handler.
        mm.onAutoBattleChange.AddListener(() =>
        {
            um.battleUIPanel.UpdateAuto(mm.autoBattle);
        });


        um.battleUIPanel.onAutoBtn.AddListener(() =>
        {
            mm.autoBattle = !mm.autoBattle;
        });

        sm.onMissionSpoils.AddListener(Event_MissionSpoils);

        //副本數值監聽
        pm.onLevelChange.AddListener(Event_PlayerLevelUp);
        mm.onBossHpChange.AddListener(Event_MissionBossHpChange);
        mm.onBossAdd.AddListener(Event_MissionOnBossAppear);
        mm.onBossDead.AddListener(Event_MissionOnBossDead);

        mm.onSecretMissionCreate.AddListener(Event_CreateSecretMission);
        mm.onSecretMissionLife.AddListener(Event_SecretSceneLife);
        mm.onSecretMissionOver.AddListener(Event_SecretSceneOver);
        mm.onSecretMissionComplete.AddListener(Event_SecretMissionComplete);


        mm.onCreateMission.AddListener(Event_CreateMission);
        mm.onMissionTime.AddListener(Event_MissionTime);
        mm.onMissionOnFarm.AddListener(Event_MissionOnFarm);
        mm.onMissionOnBattle.AddListener(Event_MissionOnBattle);
        mm.onMissionComplete.AddListener(Event_MissionComplete);


        mm.onCreateMission.AddListener((s) =>
        {
            rage = false;
        });
        mm.onSceneOver.AddListener(() =>
        {
            rage = false;
        });
        // Exp from a kill goes to both the player and the pets unless the monster is summoning;
        // the kill label is then read from the current mission's killCount.
        mm.onMonsterDead.AddListener(value =>
        {
            var monster = value.sufferBody.role as Monster;

            if(!monster.summoning)
            {
                pm.AddExp(monster.provideExp);
                pm.PetAddExp(monster.provideExp);
            }

            um.battleUIPanel.killText.text = MonoSingleton<MissionManager>.Instance.currentMission.sceneController.killCount.ToString();

            // Only a BattleSceneController has progress values, so the rage check is skipped in
            // other scenes.
            if(MonoSingleton<MissionManager>.Instance.currentScene.sceneController is BattleSceneController)
            {
                var scene = MonoSingleton<MissionManager>.Instance.currentScene.sceneController as BattleSceneController;

                // Rage starts when 15 or fewer progress points remain and 15 or fewer monsters are
                // present, e.g. target 100, current 86 and 12 monsters. Each monster drops its
                // target, stops seeking, loses the Attacking limit and gains Attack, Skill and
                // Move immunities.
                if (scene.targetProgress - scene.currentProgress <= 15 && MonoSingleton<MissionManager>.Instance.currentScene.monsterList.Count <= 15)
                {
                    if (rage)
                        return;
                    foreach (var item in MonoSingleton<MissionManager>.Instance.currentScene.monsterList)
                    {
                        item.attackController.currentAttackRole = null;
                        item.attackController.findEnemy = false;
                        item.RemoveLimit(RoleLimitType.Attacking, true);
                        item.AddImmune(RoleLimitType.Attack);
                        item.AddImmune(RoleLimitType.Skill);
                        item.AddImmune(RoleLimitType.Move);
                    }
                    rage = true;
                }
            }

        });

        mm.onPhasePostwar.AddListener((value) =>
        {
            // The spoils are kept in the spoilsData field for the onPhasePostwarOver listener and
            // OnPostwarEvent; the win panel labels are filled from them.
            spoilsData = MonoSingleton<SpoilsManager>.Instance.CreateMissionSpoils(value);

            um.postwarPanel.winTimeline.goldText.text = spoilsData.gold.Counting();
            um.postwarPanel.winTimeline.nameText.text = "小白鸡";
            um.postwarPanel.winTimeline.levelText.text = "Lv. " + pm.player.level;

            // GetDrop is called on every Drop under equipBox, whether or not the player died.
            Drop[] dropItems = MonoSingleton<SceneManager>.Instance.equipBox.GetComponentsInChildren<Drop>();

            foreach (var item in dropItems)
            {
                item.GetDrop();
            }

            // A dead player gets neither the auto-battle branch nor the postwar panel here.
            if (Singleton<PlayerManager>.Instance.player.isDead)
                return;

            // In auto battle, gold is added at once and the next mission starts without the
            // postwar panel. Choice order: progress divisible by 10 (e.g. 10 or 20) gives a boss
            // scene; else elite if missionAppearEliteRate.value.R() is true; else farm if
            // handupIntoTrainingRate.value.R() is true; else a normal battle.
            if (mm.autoBattle)
            {
                pm.AddGold(spoilsData.gold);

                if (MonoSingleton<MissionManager>.Instance.missionProgress % 10 == 0)
                {

                    MapMissionData map = new MapMissionData();

                    map.type = MapManager.MissionType.BossScene;
                    mm.Phase_MissionStart(map);
                    // Boss and elite starts also raise one artifact skill by one level: its id is
                    // the first entry of GetSkillReward for GetArtifactReward(3, 3) here and (1,
                    // 3) in the elite branch.
                    pm.skillArtifactController.AddSkillLevel(SkillManager.GetSkillReward(SkillManager.GetArtifactReward(3, 3))[0].id, 1, false);
                }
                else if (pm.player.property.missionAppearEliteRate.value.R())
                {
                    MapMissionData map = new MapMissionData();

                    map.type = MapManager.MissionType.InfernalMobs;
                    mm.Phase_MissionStart(map);
                    pm.skillArtifactController.AddSkillLevel(SkillManager.GetSkillReward(SkillManager.GetArtifactReward(1, 3))[0].id, 1, false);
                }
                else if (pm.player.property.handupIntoTrainingRate.value.R())
                {
                    MapMissionData map = new MapMissionData();
                    map.type = MapManager.MissionType.FarmScene;
                    mm.Phase_MissionStart(map);

                }
                else
                {
                    MapMissionData map = new MapMissionData();
                    map.type = MapManager.MissionType.BattleScene;
                    // Only the normal battle sets map.data, taken from the current difficulty
                    // factor.
                    map.data = MissionSkillData.GetMissionCode(MonoSingleton<MissionManager>.Instance.difficultyData.factor);
                    mm.Phase_MissionStart(map);
                }
            }
            else
                um.OpenPanel(um.postwarPanel);
        });

        mm.onPhasePostwarOver.AddListener((value) =>
        {
            // When Extension.R(0.1f) is true, an ad is offered for half the stored gold, at least
            // 1: 7 gives 3, and 1 gives 0, raised to 1. Every callback passed to ADS.Open ends in
            // OnPostwarEvent, so the flow goes on whichever one runs; only the first also adds the
            // bonus.
            if (Extension.R(0.1f))
            {
                int gold = (int)spoilsData.gold / 2;
                if(gold == 0)
                    gold = 1;
                ADS.Open(()=>{

                    pm.AddGold(gold);

                    OnPostwarEvent();

                }, $"额外获得: <color=#FF2200>{gold}</color>金币", OnPostwarEvent, OnPostwarEvent);
            }
            else
            {
                OnPostwarEvent();
            }

        });

        um.postwarPanel.onExit.AddListener(() =>
        {
            mm.Phase_PostwarOver();

        });

        

        mm.onPhaseDifficulty.AddListener(value =>
        {
            um.OpenPanel(um.difficultyPanel);
            um.ClosePanel(um.mainPanel);
        });

        // The chosen difficulty is stored in mm.Difficulty before Phase_InheritSkill runs, and the
        // panel is closed after.
        um.difficultyPanel.onChange.AddListener(value =>
        {
            mm.Difficulty = value;
            mm.Phase_InheritSkill();
            um.ClosePanel(um.difficultyPanel);


        });

        



        em.onBloodbarChange.AddListener(()=>{
             
        });

        

        mm.onPhaseMap.AddListener((value) =>
        {
            
        });

        um.battleUIPanel.levelText.text = pm.player.level.ToString();
    }

    /// <summary>
    /// Last postwar spoils, set by the onPhasePostwar listener; the onPhasePostwarOver listener and
    /// OnPostwarEvent depend on that listener having run first.
    /// </summary>
    SpoilsData spoilsData;
    /// <summary>
    /// Ends the postwar step: adds the stored gold when it is not 0, calls Reborn on every pet,
    /// picks the next phase from lastMapPhaseType and closes the postwar panel last.
    /// </summary>
    void OnPostwarEvent()
    {
        if (spoilsData.gold != 0)
        {
            pm.AddGold(spoilsData.gold);
        }

        foreach (var item in pm.petList)
        {
            item.Reborn();
        }

        // Elite and boss battles always lead to artifact card selection at the current sceneLevel.
        if (mm.lastMapPhaseType == MissionManager.PhaseType.EliteBattle)
        {
            mm.Phase_SelectArtifactCard(mm.sceneLevel);
        }
        if (mm.lastMapPhaseType == MissionManager.PhaseType.BossBattle)
        {
            mm.Phase_SelectArtifactCard(mm.sceneLevel);
        }
        
        // Common battles and farms go to artifact selection when their drop rate's R() is true,
        // else to the skill spoils pool; only common battles first reset cardChangeCount from the
        // property value, truncated to int.
        if (mm.lastMapPhaseType == MissionManager.PhaseType.CommonBattle)
        {
            if(pm.player.property.commonMissionDropArtifactRate.value.R())
            {
                mm.Phase_SelectArtifactCard(mm.sceneLevel);
            }
            else
            {
                pm.cardChangeCount = (int)pm.player.property.cardChangeCount.value;
                mm.Phase_SkillSpoilsPool();
            }
            
        }

        if (mm.lastMapPhaseType == MissionManager.PhaseType.CommonFarm)
        {
            if (pm.player.property.trainingMissionDropArtifactRate.value.R())
            {
                mm.Phase_SelectArtifactCard(mm.sceneLevel);
            }
            else
            {
                mm.Phase_SkillSpoilsPool();
            }

        }

        um.ClosePanel(um.postwarPanel);
    }

    /// <summary>
    /// Buffs are cleared first, then hp is raised by hpMax times the rate and mp by mpMax times
    /// the rate.
    /// </summary>
    void PostwarHandle()
    {
        pm.player.ClearBuff();
        foreach (var item in pm.petList)
        {
            item.ClearBuff();
        }

        RestData restData = new RestData();
        restData.hp = pm.player.property.battleRecoverHP.value;
        restData.mp = pm.player.property.battleRecoverMP.value;
        restData.petMp = pm.player.property.battleRecoverPetMP.value;

        // Each recovery runs only when its rate is above 0.
        if (pm.player.property.battleRecoverHP.value > 0)
        {
            pm.player.mainBody.SetHP(pm.player.mainBody.hp + pm.player.mainBody.hpMax.M(pm.player.property.battleRecoverHP.value));
        }
        if (pm.player.property.battleRecoverMP.value > 0)
        {
            // Mp rises by a fraction of its maximum: mpMax 200 with rate 0.25 adds 50.
            pm.player.mpController.mp += pm.player.mpController.mpMax * pm.player.property.battleRecoverMP.value;
        }
    }

    
    /// <summary>
    /// The hp bar box is hidden and fighting stopped before Phase_MissionComplete; PostwarHandle
    /// then clears buffs and applies recovery.
    /// </summary>
    void Event_MissionComplete(Scene scene)
    {
        MonoSingleton<SceneManager>.Instance.hpImgBox.gameObject.SetActive(false);
        pm.Fight(false);
        mm.Phase_MissionComplete();
        PostwarHandle();
    }

    /// <summary>
    /// Refreshes the gold, level and exp cost labels, then rebuilds the skill bar.
    /// </summary>
    void Event_PlayerLevelUp()
    {
        um.battleUIPanel.scoreText.text = pm.gold.Counting();
        um.battleUIPanel.levelText.text = pm.player.level.ToString();
        um.battleUIPanel.levelupNeedText.text = pm.player.needExp.Counting();

        UpdatePlayerActiveSkill();
    }

    void Event_MissionBossHpChange(Body body)
    {
    }
    void Event_MissionOnBossAppear(Monster monster)
    {
    }
    void Event_MissionOnBossDead(HurtData data)
    {
        um.battleUIPanel.bossTime.gameObject.SetActive(false);
    }


    void Event_PlayerHpChange()
    {
        // The hp fill comes from BigIntegerUtils.Ratio; the text shows hp/hpMax with the cureHP
        // value after it in parentheses.
        um.battleUIPanel.hpProgressImg.fillAmount = BigIntegerUtils.Ratio(pm.player.hp, pm.player.hpMax);

        um.battleUIPanel.hpText.text = string.Format("{0}/{1}(+{2})", pm.player.hp.Counting(), pm.player.hpMax.Counting(), pm.player.property.cureHP.value);
    }

    void Event_PlayerMpChange()
    {
        // Mp is truncated to int before the division: 49.7 of 100 gives a fill of 0.49.
        um.battleUIPanel.mpProgressImg.fillAmount = (int)pm.player.mp / (float)pm.player.mpMax;

        um.battleUIPanel.mpText.text = string.Format("{0}/{1}(+{2})", (int)pm.player.mp, pm.player.mpMax, pm.player.property.cureMP.value);
    }

    void Event_PlayerExpChange()
    {
        um.battleUIPanel.expProgressImg.fillAmount = BigIntegerUtils.Ratio(pm.player.exp, pm.player.needExp);
        um.battleUIPanel.expText.text = pm.player.exp.Counting()+ "/" + pm.player.needExp.Counting();
        um.battleUIPanel.expImage.fillAmount = BigIntegerUtils.Ratio(pm.player.exp, pm.player.needExp);
    }



    

    /// <summary>
    /// Secret missions run under manual control: the skill bar and the three skill controllers are
    /// off, auto attack is off while attacking and moving stay on, and the pet box is hidden.
    /// presetLife is shown as the remaining count.
    /// </summary>
    void Event_CreateSecretMission(Scene scene)
    {
        um.battleUIPanel.lifeText.gameObject.SetActive(true);
        um.prizePanel.gameObject.SetActive(false);

        um.battleUIPanel.lifeText.text = "剩余次数：" + scene.presetLife.ToString();

        um.prizePanel.gameObject.SetActive(false);

        um.battleUIPanel.skillBox.gameObject.SetActive(false);
        pm.skillController.enabled = false;
        pm.skillCardController.enabled = false;
        pm.skillEquipController.enabled = false;

        pm.Fight(true);
        EnabledPlayer(true);
        pm.player.moveController.enabled = true;
        pm.player.attackController.enabled = true;
        pm.player.attackController.autoAttack = false;

        MonoSingleton<SceneManager>.Instance.petBox.gameObject.SetActive(false);
    }

    void Event_SecretSceneLife(Scene scene)
    {
        um.battleUIPanel.lifeText.text = "剩余次数：" + scene.presetLife.ToString();

        um.battleUIPanel.lifeText.gameObject.SetActive(true);
    }

    /// <summary>
    /// Both ways out of a secret mission restore the life label and skill bar through
    /// SecretMissionOver, then call Phase_MissionComplete and Phase_Map in that order.
    /// </summary>
    void Event_SecretSceneOver(Scene scene)
    {
        SecretMissionOver();
        um.battleUIPanel.lifeText.gameObject.SetActive(false);

        mm.Phase_MissionComplete();
        mm.Phase_Map();
    }

    void Event_SecretMissionComplete(Scene scene)
    {
        SecretMissionOver();

        um.battleUIPanel.bossTime.gameObject.SetActive(false);

        mm.Phase_MissionComplete();
        mm.Phase_Map();
    }

    void SecretMissionOver()
    {
        um.battleUIPanel.lifeText.gameObject.SetActive(false);

        um.battleUIPanel.skillBox.gameObject.SetActive(true);

        
    }

    /// <summary>
    /// Undoes the secret mission setup: skill controllers, attack, pet box and hp bar box are
    /// switched back on, and the mission label shows missionProgress.
    /// </summary>
    void Event_CreateMission(Scene scene)
    {
        um.battleUIPanel.bossTime.gameObject.SetActive(true);

        um.battleUIPanel.missionText.text = mm.missionProgress.ToString();

        um.battleUIPanel.bossBtn.gameObject.SetActive(false);
        pm.Fight(true);
        pm.skillController.enabled = true;
        pm.skillCardController.enabled = true;
        pm.skillEquipController.enabled = true;
        pm.player.attackController.enabled = true;
        MonoSingleton<SceneManager>.Instance.petBox.gameObject.SetActive(true);
        MonoSingleton<SceneManager>.Instance.hpImgBox.gameObject.SetActive(true);
    }

    void Event_MissionTime(Scene scene)
    {
        um.battleUIPanel.countdownText.text = scene.currentMissionTime.ToString();
    }


    /// <summary>
    /// Fill and boss bar width share the ratio value / value1: 30 of 120 gives 0.25 and a width of
    /// imgWidth * 0.25, with the height kept.
    /// </summary>
    void ProgressChangeHandle(int value, int value1)
    {
        um.battleUIPanel.progressImg.fillAmount = (float)value / value1;
        
        Vector2 v = new Vector2(um.battleUIPanel.imgWidth * ((float)value / value1), um.battleUIPanel.bossHpImg.GetComponent<RectTransform>().sizeDelta.y);

        um.battleUIPanel.bossHpImg.GetComponent<RectTransform>().sizeDelta = v;
    }
    
    
    void Event_MissionOnFarm(Scene scene)
    {
        um.battleUIPanel.bossTime.gameObject.SetActive(false);

        um.battleUIPanel.countdownText.gameObject.SetActive(true);

        um.battleUIPanel.countdownText.gameObject.SetActive(true);
        um.battleUIPanel.killBox.gameObject.SetActive(true);

        EnabledPlayer(true);
    }

    void Event_MissionOnBattle(Scene scene)
    {
        um.battleUIPanel.bossBtn.gameObject.SetActive(false);
        um.battleUIPanel.bossTime.gameObject.SetActive(true);


        um.battleUIPanel.countdownText.gameObject.SetActive(false);
        um.battleUIPanel.countdownText.gameObject.SetActive(false);

        um.battleUIPanel.killBox.gameObject.SetActive(false);

        EnabledPlayer(true);
    }



    /// <summary>
    /// moveController is enabled whatever value is passed; a dead player is refreshed and marked
    /// alive so the mission starts with a live body.
    /// </summary>
    void EnabledPlayer(bool value)
    {
        pm.enabled = value;
        pm.player.Fight(value);
        pm.player.moveController.enabled = true;

        if (pm.player.isDead)
        {
            pm.player.mainBody.Refresh();
            pm.player.isDead = false;
        }
    }

    void Event_PlayerGoldChange()
    {

        um.battleUIPanel.scoreText.text = pm.gold.Counting();
    }
    /// <summary>
    /// The fail panel opens and the player is revived at once; FailTimeHandle runs 2 seconds later
    /// and is looked up by name, so renaming it needs this string changed too.
    /// </summary>
    void Event_PlayerDead()
    {

        um.OpenPanel(um.failPanel);

        pm.player.Revive();

        mm.Phase_Dead();

        Invoke("FailTimeHandle", 2f);


    }

    void FailTimeHandle()
    {
        mm.DestroyScene();
        um.ClosePanel(um.failPanel);
        mm.Phase_DeadOver();
    }


   
    /// <summary>
    /// Only six fixed item ids are copied, each with its stored amount; other keys are ignored and
    /// a null itemsList does nothing.
    /// </summary>
    void Event_MissionSpoils(SpoilsData data)
    {
        if (data.itemsList == null)
            return;

        if (data.itemsList.ContainsKey("1002"))
            pm.AddItem("1002", data.itemsList["1002"]);

        if (data.itemsList.ContainsKey("1001"))
            pm.AddItem("1001", data.itemsList["1001"]);

        if (data.itemsList.ContainsKey("1101"))
            pm.AddItem("1101", data.itemsList["1101"]);
        if (data.itemsList.ContainsKey("1102"))
            pm.AddItem("1102", data.itemsList["1102"]);

        if (data.itemsList.ContainsKey("1103"))
            pm.AddItem("1103", data.itemsList["1103"]);
        if (data.itemsList.ContainsKey("1104"))
            pm.AddItem("1104", data.itemsList["1104"]);


    }


    void PrizeTriggerMessage()
    {
        um.prizePanel.gameObject.SetActive(true);

    }

    void Event_AddSkillForTalent(string value)
    {

        UpdatePlayerActiveSkill();


    }
    #endregion


    void InitEvent()
    {
        // Entering the prize panel creates a secret mission with argument 1; cancelling only hides
        // the panel.
        um.prizePanel.onEnter.AddListener(() =>
        {

            mm.CreateSecretMission(1);

        });
        um.prizePanel.onCancel.AddListener(() =>
        {

            um.prizePanel.gameObject.SetActive(false);
        });

        // A null image, or an image without a skill, is ignored.
        um.battleUIPanel.onUseSkill.AddListener(image =>
        {

            if (image != null && image.skill != null)
            {
                pm.UseSkill(image.skill);
            }
        });


        um.battleUIPanel.onBossBtn.AddListener(() =>
        {
        });

        um.battleUIPanel.onExitBtn.AddListener(() =>
        {

            mm.IntoFarm();
        });


        // autoPlane shows only when level is strictly greater than Constant.autoBattleLevel, and
        // is set only on a level change, so before the first change it keeps its scene state.
        pm.onLevelChange.AddListener(() =>
        {
            um.battleUIPanel.autoPlane.SetActive(pm.player.level > Constant.autoBattleLevel);
        });
    }

    /// <summary>
    /// Active skills come first, then card skills, in one list handed to UpdateSkill.
    /// </summary>
    void UpdatePlayerActiveSkill()
    {

        List<Skill> skillList = pm.activeSkillList.Concat(pm.activeCardSkillList).ToList();

        um.battleUIPanel.UpdateSkill(skillList);
    }

}
