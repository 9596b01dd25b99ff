using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs after a battle: the spoils, the skill pool, the artifact cards and the pets' exp.
/// </summary>
public class SpoilsTests
{
    const string Pool = "SkillSpoilsPanel/poolBox/poolSkillBox/SkillSelectImage(Clone)";
    const string Bag = "SkillSpoilsPanel/skillBagBox/";

    /// <summary>
    /// Starts a run on difficulty 1 and wins the map's node of the given kind. The fight is the
    /// Battle tests': here the scene's completion event (its controller's, at the last kill) ends it.
    /// </summary>
    static Play AfterBattle(string node = "battleSceneBtn(Clone)", string map = null)
    {
        var play = Play.ToTheMap();
        // Floor 1 offers common battles only: the map is shown with the node needed (a saved map code).
        if (map != null) play.mm.Phase_Map(map);
        play.Do("press MapPanel/box/" + node);
        play.Do("press GuidePanel/battleGuide/exitBtn");
        play.mm.currentMission.onSceneComplete.Invoke();
        play.Do("wait 1.2");
        return play;
    }

    /// <summary>
    /// After the win animation takes the spoils (declining the ad one exit in ten offers) and closes
    /// the skill pool's first-time guide.
    /// </summary>
    static void Collect(Play play)
    {
        play.Do("wait 1");
        play.Do("press PostwarPanel/winTimeline/exitBtn");
        if (play.IsOpen("AdvertisementPanel")) play.Do("press AdvertisementPanel/exitBtn");
        if (play.IsOpen("SkillSpoilsPanel")) play.Do("press GuidePanel/skillSpoilsGuide/exitBtn");
    }

    /// <summary>
    /// Offers known cards (the drawn pool is random), as a saved pool is restored on continuing.
    /// </summary>
    static void OfferCards(Play play, params string[] ids)
    {
        play.mm.Phase_SkillSpoilsPool(string.Concat(ids.Select(id => SkillVO.Parse(SkillManager.CreateSkill(id)) + "&SkillVO&")));
        play.Do("wait 0.1");
    }

    /// <summary>
    /// Picks a pool card and a bag slot, then presses the button.
    /// </summary>
    static string Take(Play play, string card, string slot, string button = "useBtn")
    {
        play.Do("press " + Pool + card);
        play.Do("press " + Bag + slot);
        return play.Do("press SkillSpoilsPanel/" + button);
    }

    [Fact] public void CollectSpoilsAfterABattle() { Isolated.Run(CollectSpoilsAfterABattleBody); }

    static void CollectSpoilsAfterABattleBody()
    {
        Play play = AfterBattle();
        Assert.True(play.IsOpen("PostwarPanel"));
        Assert.Contains("PostwarPanel/winTimeline/goldText: 20", play.Do("show"));
        // The exit shows once the win animation is over.
        Assert.Contains("is not shown", play.Do("press PostwarPanel/winTimeline/exitBtn"));
        // The items come with the spoils (1-3 equip stuff, a pet fragment), the gold on exit.
        Assert.InRange((int)play.pm.GetItemCount("1001"), 1, 3);
        Assert.Equal(1, new[] { "1101", "1102", "1103", "1104" }.Count(id => play.pm.GetItemCount(id) > 0));
        Assert.Equal(0, (int)play.pm.gold);
        Assert.StartsWith("20&", PlayerPrefs.GetString("PostwarSpoils"));
        Collect(play);
        Assert.Equal(20, (int)play.pm.gold);
        // A common battle gives no artifact at the start (its chance is 0): the skill pool opens.
        Assert.True(play.IsOpen("SkillSpoilsPanel"));
        Assert.Equal(MissionManager.PhaseType.SkillSpoilsPool, play.mm.phase);
    }

    [Fact] public void PickAnArtifact() { Isolated.Run(PickAnArtifactBody); }

    static void PickAnArtifactBody()
    {
        Play play = AfterBattle("infernalMobsBtn(Clone)", "InfernalMobs&MapMissionData&");
        Collect(play);
        // An elite battle pays twice the gold and always offers artifacts: fieldArtifactAmount (3).
        Assert.Equal(40, (int)play.pm.gold);
        Assert.True(play.IsOpen("SelectSkillPanel"));
        Assert.Contains("titleText: 选择一个神器", play.Do("show"));
        string item = "SelectSkillPanel/selectTreasurePlane/itemBox/TreasureItem(Clone)";
        string[] ids = new[] { "", "#2", "#3" }.Select(n => play.host.Find(item + n).GetComponent<TreasureItem>().id).ToArray();
        // The first is shown; the player looks at the second and takes it.
        play.Do("press " + item + "#2/Icon");
        Assert.Contains("cardNameText: " + SkillManager.GetSkillName(ids[1]), play.Do("show"));
        Assert.Equal(0, play.pm.cardChangeCount);
        play.Do("press SelectSkillPanel/selectTreasurePlane/enterBtn");
        Assert.Equal(1, play.pm.skillArtifactController.GetSkills(ids[1])[0].level);
        Assert.Contains(ids[1], PlayerPrefs.GetString("ArtifactSkill"));
        // Then the skill pool, with the free refresh renewed.
        Assert.True(play.IsOpen("SkillSpoilsPanel"));
        Assert.Equal(1, play.pm.cardChangeCount);
    }

    [Fact] public void PickLevelUpAndReplaceSkillSpoils() { Isolated.Run(PickLevelUpAndReplaceSkillSpoilsBody); }

    static void PickLevelUpAndReplaceSkillSpoilsBody()
    {
        Play play = AfterBattle();
        Collect(play);
        // Two of the active skill C510001 and two of the passive C001001, 100 gold each.
        OfferCards(play, "C510001", "C001001", "C510001", "C001001");
        SkillController cards = play.pm.skillCardController;
        // 20 gold is too little: the card can't be put in the empty active slot.
        Assert.Contains("is not enabled", Take(play, "", "active"));
        play.pm.AddGold(480);
        Take(play, "", "active");
        Assert.Equal("C510001", Assert.Single(cards.activeSkillList).id);
        Assert.Equal(400, (int)play.pm.gold);
        // The second C510001 can't go in the other active slot: one active skill of a kind at a time.
        Assert.Contains("is not enabled", Take(play, "#2", "active#2"));
        // A passive card goes in a passive slot; the other one levels it up with its exp.
        Take(play, "", "passive");
        Take(play, "#2", "passive", "levelupBtn");
        Skill passive = Assert.Single(cards.passiveSkillList);
        Assert.Equal("C001001", passive.id);
        Assert.Equal(2, passive.level);
        Assert.Equal(200, (int)play.pm.gold);
        // The second C510001 replaces the first (after the question), taking its exp.
        Skill first = cards.activeSkillList[0];
        Take(play, "", "active", "replaceBtn");
        Assert.Contains("AlertPanel/text: 是否替换", play.Do("show"));
        play.Do("press AlertPanel/okBtn");
        Skill second = Assert.Single(cards.activeSkillList);
        Assert.NotSame(first, second);
        Assert.Equal(2, second.level);
        Assert.Equal(100, (int)play.pm.gold);
        Assert.Empty(play.pm.poolSkills);
        Assert.Contains("C510001", PlayerPrefs.GetString("CardSkill"));
        // A card that reaches no new level still gives its exp, which a continued game keeps.
        OfferCards(play, "C001001");
        play.pm.AddGold(100);
        Take(play, "", "passive", "levelupBtn");
        Assert.Equal(2, passive.level);
        Assert.Equal(100, (int)passive.exp);
        // Gold spent after a card is picked leaves it unpaid: it gives no exp and stays in the pool.
        OfferCards(play, "C001001");
        play.Do("press " + Pool);
        play.Do("press " + Bag + "passive");
        play.pm.SubGold(play.pm.gold);
        play.Do("press SkillSpoilsPanel/levelupBtn");
        Assert.Equal(100, (int)passive.exp);
        Assert.Single(play.pm.poolSkills);
        Isolated.Run(ContinueWithTheExp, play.saveDir);
    }
    static void ContinueWithTheExp(string dir)
    {
        var play = new Play(dir);
        Skill passive = Assert.Single(play.pm.skillCardController.passiveSkillList);
        Assert.Equal(2, passive.level);
        Assert.Equal(100, (int)passive.exp);
    }

    [Fact] public void RefreshAndRecastSpoils() { Isolated.Run(RefreshAndRecastSpoilsBody); }

    static void RefreshAndRecastSpoilsBody()
    {
        Play play = AfterBattle();
        Collect(play);
        // One free refresh draws a new pool of cardShowCount (3) cards.
        Skill[] drawn = play.pm.poolSkills.ToArray();
        play.Do("press SkillSpoilsPanel/poolBox/changeBtn");
        Assert.Equal(3, play.pm.poolSkills.Count);
        Assert.Empty(play.pm.poolSkills.Intersect(drawn));
        Assert.Equal(0, PlayerPrefs.GetInt("CardChangeCount"));
        Assert.Contains("SkillSpoilsPanel/poolBox/changeText: 0", play.Do("show"));
        // With none left a refresh costs an ad; declined, the pool stays.
        drawn = play.pm.poolSkills.ToArray();
        play.Do("press SkillSpoilsPanel/poolBox/changeBtn");
        Assert.Contains("AdvertisementPanel/rewardText: 额外刷新", play.Do("show"));
        play.Do("press AdvertisementPanel/exitBtn");
        Assert.Equal(drawn, play.pm.poolSkills);
        // Recasting a held skill draws its unit skill for half its price: 50 gold for C001001.
        OfferCards(play, "C001001");
        play.pm.AddGold(130);
        Take(play, "", "passive");
        Skill held = Assert.Single(play.pm.skillCardController.skillList);
        Assert.Empty(held.unitSkillList);
        play.Do("press " + Bag + "passive");
        play.Do("press SkillSpoilsPanel/recastIntoBtn");
        Assert.Contains("recastBox/recastGoldText: 50", play.Do("show"));
        play.Do("press SkillSpoilsPanel/recastBox/recastGoldBtn");
        Skill unit = Assert.Single(held.unitSkillList);
        Assert.Contains(unit.id, new[] { "U001031", "U001032", "U001033" });
        Assert.Equal(0, (int)play.pm.gold);
        // Without the gold nothing is recast.
        play.Do("press SkillSpoilsPanel/recastBox/recastGoldBtn");
        Assert.Same(unit, Assert.Single(held.unitSkillList));
        play.Do("press SkillSpoilsPanel/recastBox/recastExitBtn");
        Assert.Contains("is not shown", play.Do("press SkillSpoilsPanel/recastBox/recastGoldBtn"));
    }

    [Fact] public void UpgradeTheSkillDevice() { Isolated.Run(UpgradeTheSkillDeviceBody); }

    static void UpgradeTheSkillDeviceBody()
    {
        Play play = AfterBattle();
        Collect(play);
        float grade2 = play.pm.player.deviceRole.deviceData.rateGrade2;
        // Level n costs n gold: levels 2-6 take 15 of the 20; level 7 (6 gold) is out of reach.
        for (int i = 0; i < 5; i++) play.Do("press SkillSpoilsPanel/dlevelBtn");
        Assert.Equal(6, play.pm.player.deviceRole.level);
        Assert.Equal(5, (int)play.pm.gold);
        Assert.Equal(6, PlayerPrefs.GetInt("DeviceLevel"));
        string screen = play.Do("show");
        Assert.Contains("SkillSpoilsPanel/deviceLevelText: 6", screen);
        Assert.Contains("SkillSpoilsPanel/dlevelBtn (disabled)", screen);
        // Better cards are drawn more often.
        Assert.True(play.pm.player.deviceRole.deviceData.rateGrade2 > grade2);
        // At level 10 the 11th passive slot opens; the next one tells its level.
        Assert.Contains("is not enabled", play.Do("press SkillSpoilsPanel/dlevelBtn"));
        play.pm.AddGold(25);
        for (int i = 0; i < 4; i++) play.Do("press SkillSpoilsPanel/dlevelBtn");
        Assert.Equal(11, (int)play.pm.player.property.skillPassiveBagCount.value);
        Assert.False(play.host.Find(Bag + "passive#11").GetComponent<SkillSelectImage>().isLock);
        play.Do("press " + Bag + "passive#12");
        Assert.Contains("箭头20级解锁", play.Do("show"));
    }

    [Fact] public void SynthesiseSkills() { Isolated.Run(SynthesiseSkillsBody); }

    static void SynthesiseSkillsBody()
    {
        Play play = AfterBattle();
        Collect(play);
        OfferCards(play, "C001001", "C001006");
        play.pm.AddGold(180);
        Take(play, "", "passive");
        Take(play, "", "passive#2");
        play.Do("press SkillSpoilsPanel/formulaBtn");
        Assert.True(play.IsOpen("SkillSynthesisPanel"));
        // The row of the formula C001001 + C001006 = C001007 (its result's icon).
        string row = "SkillSynthesisPanel/formulaPlane/box/SkillFormulaUI(Clone)";
        string other = row + new[] { "", "#2", "#3", "#4" }.First(n => play.host.Find(row + n).GetComponent<SkillFormulaUI>().formula.skill.id != "C001007");
        row += new[] { "", "#2", "#3", "#4" }.First(n => play.host.Find(row + n).GetComponent<SkillFormulaUI>().formula.skill.id == "C001007");
        // The rows are reused page after page; a click on a result still opens its tip once.
        int tips = 0;
        play.host.Find(row).GetComponent<SkillFormulaUI>().onClickSkill.AddListener(s => tips++);
        play.Do("press " + row + "/FormulaSkill");
        Assert.Equal(1, tips);
        play.Do("press " + row + "/FormulaBtn");
        // One ingredient is not enough.
        string bag = "SkillSynthesisPanel/synthesisPlane/skillBagBox/";
        play.Do("press " + bag + "passive");
        Assert.Contains("is not enabled", play.Do("press SkillSynthesisPanel/synthesisPlane/enterBtn"));
        play.Do("press " + bag + "passive#2");
        // Another formula drops the picks: nothing is made until they are picked again for this one.
        play.Do("press " + other + "/FormulaBtn");
        Assert.Contains("is not enabled", play.Do("press SkillSynthesisPanel/synthesisPlane/enterBtn"));
        play.Do("press " + row + "/FormulaBtn");
        play.Do("press " + bag + "passive");
        play.Do("press " + bag + "passive#2");
        play.Do("press SkillSynthesisPanel/synthesisPlane/enterBtn");
        // Both are used up; the result takes their exp (100 each): level 2 and 100 exp.
        Skill result = Assert.Single(play.pm.skillCardController.skillList);
        Assert.Equal("C001007", result.id);
        Assert.Equal(2, result.level);
        Assert.Equal(100, (int)result.exp);
        Assert.Contains("C001007", PlayerPrefs.GetString("CardSkill"));
        Assert.True(play.IsOpen("SkillSpoilsPanel"));
        Assert.Contains(Bag + "passive/Level: Lv.2", play.Do("show"));
    }
}
