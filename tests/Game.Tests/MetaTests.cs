/*
 * Tests the screens around a run, each through Isolated.Run with a new Play so static state starts
 * empty. A test presses buttons by path and adds soul stones, gold or items through PlayerManager.
 * It then checks counters, PlayerPrefs keys and the text from "show". Two tests change the save
 * and call Isolated.Run again with play.saveDir, where a second Play on that directory checks what
 * a later start reads back. um reaches panels directly through the UIManager singleton.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs around a run: the soul-stone store, the hero's chest tab, the handbook, settings, the
/// way back to the main menu, the debug keys, the guides and the ad rewards.
/// </summary>
public class MetaTests
{
    /// <summary>
    /// Read on each use rather than cached, because every isolated run loads its own UIManager
    /// singleton.
    /// </summary>
    static UIManager um { get { return MonoSingleton<UIManager>.Instance; } }

    /// <summary>
    /// A treasure item is either a pet or a skill, and each kind is looked up in its own unlock
    /// list.
    /// </summary>
    static bool Unlocked(Play play, TreasureItem item)
    {
        return item.isPet ? play.pm.HasUnlockPet(item.id) : play.pm.HasUnlockSkill(item.id);
    }

    [Fact] public void SoulStoneStoreUnlocksAndAutoBuys() { Isolated.Run(SoulStoneStoreBody); }
    static void SoulStoneStoreBody()
    {
        var play = new Play();
        // Soul stones are what settling a run pays; 250 here. Each unlock costs 100 more than the last.
        play.pm.AddItem("1201", 250);
        play.Do("press MainPanel/storeBtn");
        // The need text shows the first unlock's cost of 100 against the 250 stones held, with 0
        // of 284 unlocked.
        Assert.Contains("needText: <color=#000000>100</color> / 250（0 / 284）", play.Do("show"));
        play.Do("press storeSkillPlane/buyBtn");
        // currentItem is read after the pick, so the test knows which item enterBtn buys.
        play.Do("press storeSkillPlane/1/itemBox/TreasureItem(Clone)#2/Icon");
        SelectTreasurePlane offer = um.storePanel.storeSkillPlane.buyTreasurePlane;
        TreasureItem second = offer.currentItem;
        play.Do("press storeSkillPlane/1/enterBtn");
        Assert.True(Unlocked(play, second));
        // 250 - 100 = 150 stones remain.
        Assert.Equal(150, (int)play.pm.soulStone);
        Assert.Contains("AlertPanel/text: 解锁了" + second.nameText.text, play.Do("show"));
        play.Do("press AlertPanel/okBtn");

        // The next unlock costs 200: taking another item of the offer still shown pays and unlocks nothing.
        play.Do("press storeSkillPlane/1/itemBox/TreasureItem(Clone)/Icon");
        // Read again because the press above changed the offer's current item.
        TreasureItem first = offer.currentItem;
        play.Do("press storeSkillPlane/1/enterBtn");
        Assert.False(Unlocked(play, first));
        Assert.Equal(150, (int)play.pm.soulStone);
        // The refused buy opens no alert, unlike the successful one.
        Assert.False(play.IsOpen("AlertPanel"));

        // Auto-buy runs after the ad: one unlock a frame (200, then 300) until the stones run short.
        play.pm.AddItem("1201", 500);
        // autoBuyBtn first shows the ad panel: the first button press plays it, and the second
        // claims the reward and starts buying.
        play.Do("press storeSkillPlane/autoBuyBtn");
        Assert.Contains("rewardText: 自动购买", play.Do("show"));
        play.Do("press AdvertisementPanel/button");
        Assert.Contains("btnText: 领取奖励", play.Do("show"));
        play.Do("press AdvertisementPanel/button");
        play.Do("wait 0.2");
        // 150 + 500 = 650 stones pay 200 and then 300, which leaves 150, below the next unlock.
        // That makes three unlocks in all, and auto-buy switches itself off.
        Assert.Equal(3, TreasureManager.Instance.GetCountCurrent(TreasureManager.Instance.GetData("1")));
        Assert.Equal(150, (int)play.pm.soulStone);
        Assert.False(um.storePanel.storeSkillPlane.isAuto);

        // With the stones for the rest, the chest's own auto-buy takes each ability level by level up
        // to its maximum (a pet or an artifact once), then stops with nothing left; so does the plane's.
        play.pm.AddItem("1201", 4046250);
        play.Do("press storePlane/box1/button");
        play.Do("press storePlane/box1/oneenterBtn");
        // The ten second wait gives the chest's auto-buy time to finish before isAuto is checked.
        play.Do("wait 10");
        Assert.False(um.storePanel.storePlane.isAuto);
        Assert.Contains("countText: 284 / 284", play.Do("show"));
        Assert.Equal(0, (int)play.pm.soulStone);
        // The first ability ends at level 10, bought level by level.
        Assert.Equal(10, play.pm.GetUnlockSkillLevel(SkillManager.abilityList[0]));
        play.Do("press storeSkillPlane/autoBuyBtn");
        play.Do("press AdvertisementPanel/button");
        play.Do("press AdvertisementPanel/button");
        play.Do("wait 0.2");
        Assert.False(um.storePanel.storeSkillPlane.isAuto);
    }

    [Fact] public void HandbookListsEverythingWithLocks() { Isolated.Run(HandbookBody); }
    static void HandbookBody()
    {
        var play = new Play();
        // The first two abilities supply one unlocked and one locked entry, in the list's order.
        string unlocked = SkillManager.abilityList[0], locked = SkillManager.abilityList[1];
        // As the store does on a purchase.
        play.pm.AddUnlockSkill(unlocked);
        play.Do("press MainPanel/handbookBtn");
        HandbookBox book = um.handbookPanel.handbookBox;
        // The ability box holds one SkillSelectImage per ability in SkillManager.abilityList.
        Assert.Equal(SkillManager.abilityList.Count, book.boxAbility.GetComponentsInChildren<SkillSelectImage>().Length);
        play.Do("press HandbookPanel/handbookBox/boxAbility/content/SkillSelectImage(Clone)");
        // The card name is the skill's fullName followed by its unlocked level out of 10;
        // AddUnlockSkill gave level 1.
        Assert.Equal(SkillManager.CreateSkill(unlocked).fullName + "\n(1 / 10)", book.skillPropertyBox.cardNameText.text);
        Assert.False(play.host.Find("boxAbility/content/SkillSelectImage(Clone)/Lock").activeSelf);
        play.Do("press HandbookPanel/handbookBox/boxAbility/content/SkillSelectImage(Clone)#2");
        Assert.Equal(SkillManager.CreateSkill(locked).fullName + "\n(0 / 10)", book.skillPropertyBox.cardNameText.text);
        Assert.True(play.host.Find("boxAbility/content/SkillSelectImage(Clone)#2/Lock").activeSelf);

        // togglePet hides the ability box, so the next press reaches the pet list's second frame.
        play.Do("press HandbookPanel/handbookBox/togglePet");
        Assert.False(book.boxAbility.gameObject.activeSelf);
        play.Do("press HandbookPanel/handbookBox/boxPet/content/PetImageFrame(Clone)#2");
        Assert.True(book.petPropertyBox.gameObject.activeSelf);
        // The second pet frame shows the pet of petIdList[1].
        Assert.Equal(PetManager.CreatePetModel(PetManager.petIdList[1]).name, book.petPropertyBox.petNameText.text);
        play.Do("press HandbookPanel/exitBtn");
        Assert.False(play.IsOpen("HandbookPanel"));
        // The hero menu's altar tab opens it too.
        play.Do("press MainPanel/intoMainBtn");
        play.Do("press HeroPanel/altarPlaneBtn");
        Assert.True(play.IsOpen("HandbookPanel"));
    }

    [Fact] public void HeroChestTabUnlocks() { Isolated.Run(HeroChestBody); }
    static void HeroChestBody()
    {
        var play = new Play();
        play.Do("press MainPanel/intoMainBtn");
        play.Do("press HeroPanel/luckDrawPlaneBtn");
        // No soul stones: selecting the chest offers no buy button.
        play.Do("press luckDrawPlane/box1/button");
        Assert.DoesNotContain("luckDrawPlane/box1/enterBtn", play.Do("show"));
        play.pm.AddItem("1201", 200);
        // The chest is selected again now that 200 stones are held.
        play.Do("press luckDrawPlane/box1/button");
        SelectTreasurePlane offer = um.heroPanel.luckDrawPlane.buyTreasurePlane;
        foreach (string pick in new[] { "TreasureItem(Clone)#2", "TreasureItem(Clone)" })
        {
            play.Do("press luckDrawPlane/box1/enterBtn");
            // The loop buys the second offered item and then the first, checking each is locked
            // before and unlocked after.
            play.Do("press luckDrawPlane/1/itemBox/" + pick + "/Icon");
            TreasureItem item = offer.currentItem;
            Assert.False(play.pm.HasUnlockSkill(item.id));
            play.Do("press luckDrawPlane/1/enterBtn");
            Assert.True(play.pm.HasUnlockSkill(item.id));
            Assert.Contains("AlertPanel/text: 恭喜你解锁了" + SkillManager.CreateSkill(item.id).name, play.Do("show"));
            // A successful buy hides the offer plane, which is why enterBtn is pressed again on
            // each pass.
            Assert.False(offer.gameObject.activeSelf);
            play.Do("press AlertPanel/okBtn");
        }
        // Two unlocks made the next one cost 300, more than the 200 stones: the buy is refused.
        Assert.Contains("countText: 2 / 284", play.Do("show"));
        play.Do("press luckDrawPlane/box1/enterBtn");
        // The refused buy leaves the offer plane hidden.
        Assert.False(offer.gameObject.activeSelf);
    }

    [Fact] public void SettingsChangeSoundTextBarsLanguageAndAreKept() { Isolated.Run(SettingsBody); }
    static void SettingsBody()
    {
        var play = new Play();
        play.Do("press MainPanel/intoMainBtn");
        play.Do("press HeroPanel/setupBtn");
        Assert.Contains("slider   HeroPanel/setupPlane/sliderSound = 0.5", play.Do("show"));
        // The slider's value goes straight to AudioListener.volume while the sound is on.
        play.Do("slider setupPlane/sliderSound 0.3");
        Assert.Equal(0.3f, AudioListener.volume);
        // Muted, a new volume is kept but not heard until the sound is back on.
        play.Do("toggle setupPlane/toggleSound off");
        play.Do("slider setupPlane/sliderSound 0.8");
        Assert.Equal(0f, AudioListener.volume);
        play.Do("toggle setupPlane/toggleSound on");
        Assert.Equal(0.8f, AudioListener.volume);
        play.Do("toggle setupPlane/toggleHurtText off");
        play.Do("toggle setupPlane/toggleBloodbar on");
        // All settings are saved as one string under the Setup key and read back with
        // SetupVO.Parse.
        SetupVO saved = SetupVO.Parse(PlayerPrefs.GetString("Setup"));
        Assert.Equal(0.8f, saved.volume);
        Assert.False(saved.isOpenHurtText);
        Assert.True(saved.isOpenBloodbar);

        // Dropdown entry 1 switches the text language, seen in the English label on the property
        // tab.
        play.Do("dropdown setupPlane/dropdown 1");
        play.Do("press HeroPanel/propertyPlaneBtn");
        Assert.Contains("propertyPlane/text2: Level: ", play.Do("show"));
        // A nested Isolated.Run loads fresh assemblies on the same save directory, as a restart of
        // the program would.
        Isolated.Run(SettingsSecondStart, play.saveDir);
    }

    static void SettingsSecondStart(string dir)
    {
        // The volume and the hurt-text setting are restored during start, before any panel is
        // opened.
        var play = new Play(dir);
        Assert.Equal(0.8f, AudioListener.volume);
        Assert.False(MonoSingleton<SetupManager>.Instance.isOpenHurtText);
        play.Do("press MainPanel/intoMainBtn");
        play.Do("press HeroPanel/setupBtn");
        Assert.Contains("setupPlane/toggleHurtText [off]", play.Do("show"));
    }

    [Fact] public void SetupReturnsToTheMainMenuAndTheRunContinues() { Isolated.Run(ReturnToMainBody); }
    static void ReturnToMainBody()
    {
        var play = Play.ToTheMap();
        string map = play.Do("show");
        // The map's lines are kept so they can be compared with the map that continuing brings
        // back.
        Assert.Contains("MapPanel/box/battleSceneBtn(Clone)#6", MapLines(map));
        play.Do("press HeroPanel/setupBtn");
        // mainBtn leaves the run in the Map phase instead of ending it, and the setup plane
        // closes.
        play.Do("press setupPlane/mainBtn");
        Assert.True(play.IsOpen("MainPanel"));
        Assert.False(play.IsOpen("MapPanel"));
        Assert.False(um.heroPanel.setupPlane.gameObject.activeSelf);
        Assert.Contains("MainPanel/intoText: 继续", play.Do("show"));
        Assert.Equal(MissionManager.PhaseType.Map, play.mm.phase);
        // Continue reopens the same map.
        play.Do("press MainPanel/intoBtn");
        Assert.True(play.IsOpen("MapPanel"));
        Assert.False(play.IsOpen("MainPanel"));
        Assert.Equal(MapLines(map), MapLines(play.Do("show")));
    }

    static string MapLines(string screen)
    {
        // Keeps only the lines of MapPanel's widgets, so other panels on screen do not change the
        // comparison.
        return string.Join("\n", screen.Split('\n').Where(l => l.Contains(" MapPanel/")));
    }

    [Fact] public void DebugKeysAndSetupButtons() { Isolated.Run(DebugBody); }
    static void DebugBody()
    {
        var play = new Play();
        PlayerManager pm = play.pm;
        // Each debug key adds a fixed bundle, and the asserts record the amounts.
        play.Do("key S");
        Assert.Equal(10000000, (int)pm.soulStone);
        Assert.Equal(200, (int)pm.GetItemCount("2001"));
        play.Do("key G");
        Assert.Equal(9999990, (int)pm.gold);
        play.Do("key J");
        Assert.Equal(2, pm.petList.Count(p => p.modelId == "373"));
        play.Do("key 1");
        Assert.Equal(2, pm.skillArtifactController.skillList.Count);
        play.Do("key E");
        Assert.Equal(new[] { 1, 2, 3 }, pm.equipList.Where(e => e.grade == 6).Select(e => e.parts).OrderBy(p => p));
        play.Do("key C");
        Assert.Equal("9000", pm.player.cardController.cardList.Single().id);
        play.Do("key D");
        Assert.True(play.IsOpen("DpsPanel"));
        play.Do("key D");
        Assert.False(play.IsOpen("DpsPanel"));

        play.Do("press MainPanel/intoMainBtn");
        play.Do("press HeroPanel/setupBtn");
        // leveupBtn takes a new hero from level 1 to 11.
        play.Do("press setupPlane/leveupBtn");
        Assert.Equal(11, pm.player.level);
        // The id and level fields feed getSkillBtn, which puts C001001 at level 3 among the card
        // skills.
        play.Do("input setupPlane/idText C001001");
        play.Do("input setupPlane/levelText 3");
        play.Do("press setupPlane/getSkillBtn");
        Assert.Equal(3, pm.skillCardController.skillList.Single(k => k.id == "C001001").level);
        play.Do("input setupPlane/goldText 10");
        // With 10 in the gold field, the gold ends at 10000000.
        play.Do("press setupPlane/goldTestBtn");
        Assert.Equal(10000000, (int)pm.gold);
        play.Do("key T");
        Assert.Equal(10000, pm.player.level);
        play.Do("key K");
        Assert.All(SkillManager.artifactList, id => Assert.Contains(pm.skillArtifactController.skillList, k => k.id == id));

        // Both wipe the save; the next change writes its key again.
        play.Do("press setupPlane/clearTestBtn");
        Assert.False(PlayerPrefs.HasKey("Item"));
        pm.AddItem("1201", 1);
        // Item 1201 wrote the Item key again after the clear; key P removes it once more.
        play.Do("key P");
        Assert.False(PlayerPrefs.HasKey("Item"));
    }

    [Fact] public void GuidesShowOnceAndAgainOnHelp() { Isolated.Run(GuidesBody); }
    static void GuidesBody()
    {
        var play = new Play();
        GuidePanel guides = um.guidePanel;
        play.Do("press MainPanel/intoMainBtn");
        play.Do("press HeroPanel/petPlaneBtn");
        // Each pet-plane tab is paired with the guide it opens the first time it is pressed.
        foreach (var (tab, guide) in new[] { ("skillPlaneBtn", guides.petPlane2Guide), ("showPlaneBtn", guides.petPlane1Guide) })
        {
            play.Do("press petPlane/" + tab);
            Assert.True(guide.activeSelf);
            Assert.True(play.IsOpen("GuidePanel"));
            // While a guide shows, time is stopped. Its PlayerPrefs key records that it was seen,
            // and exitBtn puts timeScale back to 1.
            Assert.Equal(0f, Time.timeScale);
            Assert.True(PlayerPrefs.HasKey(guide == guides.petPlane2Guide ? "PetPlane2Guide" : "PetPlane1Guide"));
            play.Do("press GuidePanel/" + guide.name + "/exitBtn");
            Assert.False(guide.activeSelf);
            Assert.Equal(1f, Time.timeScale);
        }
        // Each guide shows once; the help button shows the one of the view on screen.
        play.Do("press petPlane/skillPlaneBtn");
        Assert.False(play.IsOpen("GuidePanel"));
        play.Do("press HeroPanel/helpBtn");
        Assert.True(guides.petPlane2Guide.activeSelf);
        Assert.False(guides.petPlane1Guide.activeSelf);
        // A save from before the 1.7.0.6 migration (no marker) keeps the guides seen and the gold
        // through the migration on its next start.
        play.pm.AddGold(500);
        // Deleting the marker key makes the next start run the migration again.
        PlayerPrefs.DeleteKey("UpdatePlayerPrefs_1.7.0.6");
        // Gold goes over as text, because the second start compares it with the Gold key's string.
        Isolated.Run(GuidesAfterTheMigration, play.saveDir, play.pm.gold.ToString());
    }

    static void GuidesAfterTheMigration(string dir, string gold)
    {
        // The start alone runs the migration, which writes the marker key back.
        new Play(dir);
        Assert.True(PlayerPrefs.HasKey("UpdatePlayerPrefs_1.7.0.6"));
        Assert.True(PlayerPrefs.HasKey("PetPlane2Guide"));
        Assert.Equal(gold, PlayerPrefs.GetString("Gold"));
    }

    [Fact] public void AdRewardPaysWhenWatched() { Isolated.Run(AdBody); }
    static void AdBody()
    {
        var play = new Play();
        // The restart button settles the run; on "残酷" (difficulty 4, 100 times the soul stones)
        // floor 1 gives 100, and the ad offers half of them more. Closing it instead is RunStartTests.RestartARun's way.
        play.Do("press MainPanel/intoBtn");
        play.Do("press DifficultyPanel/box4");
        play.Do("press HeroPanel/setupBtn");
        play.Do("press setupPlane/mainBtn");
        play.Do("press MainPanel/agBtn");
        // Confirming the alert settles the run and opens the settle panel.
        play.Do("press AlertPanel/okBtn");
        Assert.Contains("SettlePanel/soulStoneText: 100", play.Do("show"));
        // The settled 100 is not yet in soulStone here, because the final assert counts it on top
        // of this value.
        int before = (int)play.pm.soulStone;
        play.Do("press SettlePanel/exitBtn");
        string ad = play.Do("show");
        // The ad offers half of the 100 settled stones, that is 50.
        Assert.Contains("AdvertisementPanel/rewardText: 额外获得: <color=#FF2200>50</color>", ad);
        Assert.Contains("AdvertisementPanel/btnText: 观看视频", ad);
        play.Do("press AdvertisementPanel/button");
        Assert.Contains("AdvertisementPanel/btnText: 领取奖励", play.Do("show"));
        // After the video is played, timeScale is back at 1.
        Assert.Equal(1f, Time.timeScale);
        play.Do("press AdvertisementPanel/button");
        Assert.False(play.IsOpen("AdvertisementPanel"));
        // 100 settled plus the ad's 50 makes 150 above the earlier count once the ad panel closes.
        Assert.Equal(before + 150, (int)play.pm.soulStone);
        Assert.True(play.IsOpen("DifficultyPanel"));
    }
}
