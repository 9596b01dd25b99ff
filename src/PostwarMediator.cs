/*
 * Wires phase events on mm to panels on um for the end of a run: ending, artifact pick, skill
 * spoils, placement and settlement. Choosing an artifact leads to the pool spoils, either spoils
 * panel's exit leads to placement, and placement's exit leads to Phase_Map. Settlement shows the
 * soul stones earned and may offer an ad for half that amount again. It then either starts a new
 * run for "self" or returns to the main panel. The spoils panel's level-up, replace, use, recast
 * and refresh requests are settled here against gold and the refresh count.
 */
using System.Numerics;
using UnityEngine;

public class PostwarMediator : Mediator
{
    // Start is called before the first frame update
    void Start()
    {
        // Listeners are attached before onInitComplete fires, so phases raised in response to it
        // are already handled.
        InitPanelEvent();
        onInitComplete.Invoke(this);
    }

    void InitPanelEvent()
    {
        mm.onPhaseHappyEnding.AddListener(value => {
            
            um.OpenPanel(um.endingPanel);

        });

        um.endingPanel.onExit.AddListener(() => {
            um.ClosePanel(um.endingPanel);
            // "self" is carried through settlement and makes WarSettleOver start a new run.
            mm.Phase_WarSettle("self");
        });

        mm.onPhaseSelectArtifactCard.AddListener(value => {
            um.OpenPanel(um.selectSkillPanel);
            um.selectSkillPanel.SetSkills(SkillManager.GetSkillReward(value));
            um.selectSkillPanel.selectTreasurePlane.titleText.text = "选择一个神器";
        });

        mm.onPhaseWarSettle.AddListener(value => {

            // Each step is guarded on its own and logs a label on failure, so one broken panel
            // field does not stop the rest.
            try
            {
                um.OpenPanel(um.settlePanel);
            }
            catch
            {
                Assets.Scripts.Utils.DW.Log("settlePanel");
            }

            try
            {
                um.ClosePanel(um.selectSkillPanel);
            }
            catch
            {
                Assets.Scripts.Utils.DW.Log("selectSkillPanel");
            }

            um.ClosePanel(um.skillSpoilsPanel);

            try
            {
                um.settlePanel.nameText.text = "小白鸡";
                um.settlePanel.levelText.text = string.Format("Lv.{0} ({1})", pm.player.level, BigIntegerUtils.Ratio(pm.player.exp, pm.player.needExp).P(100));
                um.settlePanel.missionText.text = string.Format("抵御了{0}天", mm.missionProgress);
            }
            catch
            {
                Assets.Scripts.Utils.DW.Log("文字错误");
            }
            
            // count stays 0 if the soul stone step throws. count1 is half, rounded down: 7 gives
            // 3, and 1 gives 0, which skips the ad.
            BigInteger count = 0;
            try
            {
                var missionProgress = MonoSingleton<MissionManager>.Instance.missionProgress;

                count = Singleton<PlayerManager>.Instance.GetSoulStoneByMission(missionProgress);

                um.settlePanel.soulStoneText.text = count.Counting();
            }
            catch
            {
                Assets.Scripts.Utils.DW.Log("计算错误");
            }

            var count1 = count / BigInteger.Parse("2");

            // A listener is added on each settlement and removed by WarSettleOver, so clicks do
            // not repeat earlier settlements.
            um.settlePanel.exitBtn.onClick.AddListener(() => {
                if (count1 > 0)
                {
                    // Only the first callback grants count1 of item "1201"; the other two just
                    // move on, so each callback ends in WarSettleOver.
                    ADS.Open(() =>
                    {
                        Singleton<PlayerManager>.Instance.AddItem("1201", count1);

                        mm.Phase_WarSettleOver(value);
                    }, "额外获得: <color=#FF2200>" + count1.Counting() + "</color>", () =>
                    {
                        mm.Phase_WarSettleOver(value);
                    }, () =>
                    {
                        mm.Phase_WarSettleOver(value);
                    });
                }
                else
                {
                    mm.Phase_WarSettleOver(value);
                }
            });
            
        });

        mm.onPhaseWarSettleOver.AddListener(value => {

            // Soul stones are recorded for the progress reached, before missionProgress is set
            // back to 1.
            var missionProgress = MonoSingleton<MissionManager>.Instance.missionProgress;


            //奖励的灵魂石
            Singleton<PlayerManager>.Instance.SetSoulStoneByMission(missionProgress);

            // "self" closes settlement and the main panel and starts a new run at progress 1; any
            // other value goes through Phase_None.
            if (value == "self")
            {
                um.ClosePanel(um.settlePanel);
                um.ClosePanel(um.mainPanel);
                mm.missionProgress = 1;
                mm.Phase_New();
                um.settlePanel.exitBtn.onClick.RemoveAllListeners();
            }
            else
            {
                um.ClosePanel(um.settlePanel);
                mm.Phase_None();
                um.settlePanel.exitBtn.onClick.RemoveAllListeners();
            }
        });

        mm.onPhaseNone.AddListener(value => {
            // Back at the main panel, progress restarts at 1 and PetAllRest runs.
            um.OpenPanel(um.mainPanel);
            mm.missionProgress = 1;
            Singleton<PlayerManager>.Instance.PetAllRest();
        });

        um.skillSpoilsPanel.onRecastGold.AddListener(skill => {
            // The recast price is rounded up, so 12.3 costs 13 gold, and the skill is recast only
            // if SubGold succeeds.
            if (pm.SubGold((int)Mathf.Ceil((float)skill.recastGold)))
            {
                skill.RecastUnitSkill();
                um.skillSpoilsPanel.UpdateSkill();
            }
        });

        um.skillSpoilsPanel.onRecastAds.AddListener(skill => {
            // The ad route recasts without any gold check.
            ADS.Open(() => {
                skill.RecastUnitSkill();
                um.skillSpoilsPanel.UpdateSkill();
            }, "重铸技能");
        });

        um.skillSpoilsPanel.onDeviceLevelup.AddListener(() => {


            pm.AddDeviceRoleLevel();
            
        });

        um.skillSpoilsPanel.onLevelup.AddListener((skill, skill1, type) => {
            // A max-level target takes no exp, and the source skill is not consumed; nor is a pool
            // card the gold does not cover.
            if (skill1.isLevelMax || type == "pool" && skill.gold > pm.gold)
            {
                return;
            }
            skill1.AddExp(skill.provideExp);

            um.skillSpoilsPanel.LevelupSkill();

            if (type == "pool")
            {
                if (pm.SubGold(skill.gold))
                {
                    pm.RemovePoolSkill(skill);
                }
            }
            else
            {
                pm.RemoveTodoSkill(skill);
            }
        });

        um.skillSpoilsPanel.onReplace.AddListener((skill, skill1, type) => {
            // The card's price is the one shown, taken before the exp below raises its level; a pool
            // card the gold does not cover is not taken.
            int gold = skill.gold;
            if (type == "pool" && gold > pm.gold) return;
            // The new card is added first so it can take the replaced card's exp, and only then is
            // the old card removed.
            var skillInstance = pm.skillCardController.AddSkill(skill);
            skillInstance.AddExp(skill1.provideExp);
            pm.skillCardController.RemoveSkill(skill1);
            
            um.skillSpoilsPanel.ReplaceSkill(skillInstance);

            if (type == "pool")
            {
                if (pm.SubGold(gold))
                {
                    pm.RemovePoolSkill(skill);
                }
            }
            else
            {
                pm.RemoveTodoSkill(skill);
            }
        });

        um.skillSpoilsPanel.onUse.AddListener((skill, skill1, type) => {

            // An active skill is refused while a skill with the same rootId is held.
            if (skill.isActive && pm.skillCardController.ContainsRootSkill(skill.rootId))
            {
                Alert.Show("同时只能存在同一种主动技能");
                return;
            }
            // The gold check comes before the card is added, so an unaffordable pool card changes
            // nothing.
            if (type == "pool" && skill.gold > pm.gold) return;
            um.skillSpoilsPanel.UseSkill(pm.skillCardController.AddSkill(skill));

            if (type == "pool")
            {
                if (pm.SubGold(skill.gold))
                {
                    pm.RemovePoolSkill(skill);
                }
            }
            else
            {
                pm.RemoveTodoSkill(skill);
            }
        });

        mm.onPhaseSkillSpoilsPool.AddListener(value => {
            um.OpenPanel(um.skillSpoilsPanel);
            // 奖励的技能列表
            um.skillSpoilsPanel.SetSkill(pm.poolSkills, "pool");
            um.skillSpoilsPanel.exitBtn.onClick.AddListener(() => {
                um.ClosePanel(um.skillSpoilsPanel);
                mm.Phase_Embattle();
                um.skillSpoilsPanel.exitBtn.onClick.RemoveAllListeners();
            });
        });

        mm.onPhaseSkillSpoilsTode.AddListener(value => {
            um.OpenPanel(um.skillSpoilsPanel);
            // 奖励的技能列表
            um.skillSpoilsPanel.SetSkill(pm.todoSkills, "todo");
            um.skillSpoilsPanel.exitBtn.onClick.AddListener(() => {
                um.ClosePanel(um.skillSpoilsPanel);
                mm.Phase_Embattle();
                um.skillSpoilsPanel.exitBtn.onClick.RemoveAllListeners();
            });
        });

        mm.onPhaseEmbattle.AddListener(value => {
            // Opens placement with a fresh bag and rows; exit closes only the pet panel and goes
            // to the map.
            um.OpenPanel(um.petBattlePanel);
            um.OpenPanel(um.heroPanel);
            um.petBattlePanel.UpdatePetBox();
            um.petBattlePanel.exitBtn.onClick.AddListener(() => {
                um.ClosePanel(um.petBattlePanel);
                mm.Phase_Map();
                um.petBattlePanel.exitBtn.onClick.RemoveAllListeners();
            });
        });

        um.selectSkillPanel.onSelect.AddListener(value => {

            um.ClosePanel(um.selectSkillPanel);
            pm.skillArtifactController.AddSkillLevel(value);
            // Each artifact pick refills the free refresh count from the player's property before
            // the pool spoils open.
            pm.cardChangeCount = (int)pm.player.property.cardChangeCount.value;

            mm.Phase_SkillSpoilsPool();
        });

        // Free refreshes are spent first: with a count of 2, the first two are free and the third
        // needs an ad.
        um.skillSpoilsPanel.onChange.AddListener(() => {

            //额外刷新
            if (pm.cardChangeCount <= 0)
            {
                ADS.Open(() => {
                    change();
                }, "额外刷新");
            }
            else
            {
                pm.cardChangeCount--;
                change();
            }
        });

    }

    /// <summary>
    /// Replaces the whole pool with cardShowCount new skills and redraws it as a pool.
    /// </summary>
    void change()
    {
        pm.ClearPoolSkill();
        pm.AddPoolSkill(Singleton<TreasureManager>.Instance.GetCommonMissionSkill((int)pm.player.property.cardShowCount.value));
        um.skillSpoilsPanel.SetSkill(pm.poolSkills, "pool");
    }
}
