/*
 * Drives the hero menu through Play's text commands, with each test running its static body
 * through Isolated.Run so it starts from empty static game state. A test builds a Play and opens a
 * hero tab by pressing buttons by path. It tops up gold, items or pets with PlayerManager calls,
 * presses again, then checks the player manager's fields and the text that "show" returns. Open is
 * the shared way into a tab, and it closes a first-time guide when one appears so that the next
 * presses go to the tab itself.
 */
using System.Numerics;
using Xunit;

/// <summary>
/// The hero menu (MainPanel's intoMainBtn opens HeroPanel): level, promotion, equipment, forge,
/// talents and pets. Gold, stuff and items come from battles; where a test needs them they are given
/// with the game's own calls.
/// </summary>
public class HeroTests
{
    /// <summary>
    /// Returns a Play with the hero menu on the given tab. Only the talent tab and every other tab
    /// map to their guides: any tab other than talentPlaneBtn closes petPlane1Guide.
    /// </summary>
    static Play Open(string tab)
    {
        var play = new Play();
        play.Do("press MainPanel/intoMainBtn");
        play.Do("press HeroPanel/" + tab);
        // The first talent or pet tab opens its tutorial guide.
        if (play.IsOpen("GuidePanel")) play.Do("press " + (tab == "talentPlaneBtn" ? "talentGuide" : "petPlane1Guide") + "/exitBtn");
        return play;
    }

    /// <summary>
    /// Isolated.Run looks the body up by name as a static method in a fresh load of the assemblies,
    /// so each body must stay static.
    /// </summary>
    [Fact] public void LevelUpTheHeroWithGold() { Isolated.Run(LevelUpTheHeroWithGoldBody); }
    static void LevelUpTheHeroWithGoldBody()
    {
        // In a run both the battle bar and the hero menu offer the level up.
        var play = new Play();
        // Starting a run on the first difficulty puts the battle bar and the hero panel up
        // together, so both level-up buttons can be pressed.
        play.Do("press MainPanel/intoBtn");
        play.Do("press DifficultyPanel/box1");
        play.Do("press HeroPanel/propertyPlaneBtn");
        // With no gold the upgrade fails: the level stays 1 and the shortage alert has to be
        // dismissed before going on.
        play.Do("press propertyPlane/upgradeBtn");
        Assert.Equal(1, play.pm.player.level);
        Assert.Contains("AlertPanel/text: 金币不足", play.Do("show"));
        play.Do("press AlertPanel/okBtn");
        // From the asserts below, the two level-ups take 50 of these 60 gold, leaving 10, and the
        // next level costs 90.
        play.pm.AddGold(60);
        play.Do("press propertyPlane/upgradeBtn");
        // This second level-up comes from the battle bar, and it raises the same player level the
        // hero menu shows.
        play.Do("press BattleUIPanel/levelupBtn");
        Assert.Equal(3, play.pm.player.level);
        string screen = play.Do("show");
        Assert.Contains("propertyPlane/needGoldText: 90", screen);
        Assert.Contains("BattleUIPanel/levelupNeedText: 90", screen);
        Assert.Contains("propertyPlane/goldText: 金币: <color=#FAFFAA>10</color>", screen);
    }

    [Fact] public void PromoteTheHero() { Isolated.Run(PromoteTheHeroBody); }
    static void PromoteTheHeroBody()
    {
        var play = Open("propertyPlaneBtn");
        // 101 gold is one short of a promotion at 102 (100 * 1.02), so the press only opens the
        // alert and no talent point is given.
        play.pm.AddGold(101);
        play.Do("press propertyPlane/promotionBtn");
        Assert.Equal(0, play.pm.talentCount);
        Assert.True(play.IsOpen("AlertPanel"));
        play.Do("press AlertPanel/okBtn");
        // 101 + 103 = 204 gold pays exactly two promotions of 102, so gold ends at 0.
        play.pm.AddGold(103);
        play.Do("press propertyPlane/promotionBtn");
        play.Do("press propertyPlane/promotionBtn");
        // Each promotion at level 1 costs 100 * 1.02 gold and gives a talent point.
        Assert.Equal(2, play.pm.talentCount);
        Assert.Equal(new BigInteger(0), play.pm.gold);
    }

    [Fact] public void DressSellSalvageAndUpgradeEquips() { Isolated.Run(DressSellSalvageAndUpgradeEquipsBody); }
    static void DressSellSalvageAndUpgradeEquipsBody()
    {
        var play = new Play();
        // The first argument is the grade and the second the part, as the later asserts read them:
        // the sword and knife land in parts1Box and the coat in parts2Box.
        Equip sword = EquipUtils.CreateEquip(6, 1, 1), knife = EquipUtils.CreateEquip(2, 1, 1), coat = EquipUtils.CreateEquip(6, 2, 1);
        foreach (Equip e in new[] { sword, knife, coat }) play.pm.AddEquip(e);
        play.Do("press MainPanel/intoMainBtn");
        play.Do("press HeroPanel/equipPlaneBtn");
        play.Do("press parts1Box/EquipPlaneData(Clone)/btn");
        string tips = play.Do("show");
        Assert.Contains("EquipTipsPanel/equipTips/nameText: " + sword.name, tips);
        // The tip promises no gold: selling salvages the equipment into forging stuff.
        Assert.Contains("EquipTipsPanel/equipTips/notesText: Lv.1\n", tips);
        play.Do("press EquipTipsPanel/equipBtn");
        Assert.Same(sword, play.pm.equipController.parts1);
        // The worn piece has no sell button, so the knife is reached as the second clone (#2) of
        // parts1Box.
        Assert.False(play.host.Find("parts1Box/EquipPlaneData(Clone)/sellBtn").activeSelf);
        // The knife (grade 2) goes at once; the coat (grade 6) asks first.
        play.Do("press parts1Box/EquipPlaneData(Clone)#2/sellBtn");
        // Salvaging the grade 2 knife adds Constant.decompose_2 to stuffEquip4, which is the base
        // the upgrade's assert adds to later.
        Assert.Equal(new BigInteger(Constant.decompose_2), play.pm.stuffEquip4);
        play.Do("press parts2Box/EquipPlaneData(Clone)/sellBtn");
        Assert.Contains("AlertPanel/text: 确认分解", play.Do("show"));
        // Cancel keeps the coat in equipList; only okBtn salvages it.
        play.Do("press AlertPanel/cancelBtn");
        Assert.Contains(coat, play.pm.equipList);
        play.Do("press parts2Box/EquipPlaneData(Clone)/sellBtn");
        play.Do("press AlertPanel/okBtn");
        Assert.Equal(new[] { sword }, play.pm.equipList);
        // The grade 6 coat yields one stuffEquip3, which the upgrade below spends, so it ends at
        // 0.
        Assert.Equal(new BigInteger(1), play.pm.stuffEquip3);
        // Upgrading the worn sword costs a grade 6 forging: too little stuff leaves it as it is.
        play.Do("press parts1Box/EquipPlaneData(Clone)/upgradeBtn");
        Assert.Same(sword, play.pm.equipController.parts1);
        // Constant.forging_6 of item 1001 and nine of item 1002 are enough for the second press to
        // go through.
        play.pm.AddItem("1001", Constant.forging_6);
        play.pm.AddItem("1002", 9);
        play.Do("press parts1Box/EquipPlaneData(Clone)/upgradeBtn");
        // The upgrade puts a new Equip object in parts1 instead of changing the sword, and the
        // list then holds only that object.
        Equip upgraded = play.pm.equipController.parts1;
        Assert.NotSame(sword, upgraded);
        Assert.Equal(new[] { upgraded }, play.pm.equipList);
        Assert.Equal(6, upgraded.grade);
        // Beyond the knife's decompose_2, stuffEquip4 has gained decompose_6 from the upgrade.
        Assert.Equal(new BigInteger(Constant.decompose_2 + Constant.decompose_6), play.pm.stuffEquip4);
        Assert.Equal(new BigInteger(0), play.pm.stuffEquip3);
    }

    [Fact] public void ForgeAndSalvageByGrade() { Isolated.Run(ForgeAndSalvageByGradeBody); }
    static void ForgeAndSalvageByGradeBody()
    {
        var play = Open("forgePlaneBtn");
        // With no stuff the forge makes nothing; the 1.2 second wait lets a forge finish before
        // the list is read.
        play.Do("press forgePlane/forgeBtn");
        play.Do("wait 1.2");
        Assert.Empty(play.pm.equipList);
        // This is enough for one grade 4 forge and one grade 2 forge. The default forge gives a
        // grade 4 part 1, then grade2Btn and yifuBtn select grade 2, part 2, as the "4:1", "2:2"
        // assert shows.
        play.pm.AddItem("1001", Constant.forging_4 + Constant.forging_2);
        play.Do("press forgePlane/forgeBtn");
        play.Do("wait 1.2");
        play.Do("press grade2Btn");
        play.Do("press yifuBtn");
        play.Do("press forgePlane/forgeBtn");
        play.Do("wait 1.2");
        Assert.Equal(new[] { "4:1", "2:2" }, play.pm.equipList.ConvertAll(e => e.grade + ":" + e.parts));
        Assert.Equal(new BigInteger(0), play.pm.stuffEquip4);
        // The grade 2 salvage asks nothing, while the grade 4 one below needs okBtn on the alert.
        play.Do("press forgePlane/decompose2Btn");
        Assert.Single(play.pm.equipList);
        Assert.Equal(new BigInteger(Constant.decompose_2), play.pm.stuffEquip4);
        play.Do("press forgePlane/decompose4Btn");
        play.Do("press AlertPanel/okBtn");
        Assert.Empty(play.pm.equipList);
        Assert.Contains("forgePlane/needStuff4Text: 12 / 10", play.Do("show"));
    }

    [Fact] public void SpendAndResetTalents() { Isolated.Run(SpendAndResetTalentsBody); }
    static void SpendAndResetTalentsBody()
    {
        var play = Open("talentPlaneBtn");
        // Two talent points, as two promotions give.
        play.pm.AddGemstone(0);
        play.pm.AddGemstone(0);
        // One point goes to L10000. L20000 is pressed twice, but with one point left it only
        // reaches level 1, and the second press finds none.
        play.Do("press talent1Box/L10000");
        play.Do("press talentPlane/upgradeBtn");
        play.Do("press talentPlane/talent2Btn");
        play.Do("press talent2Box/L20000");
        play.Do("press talentPlane/upgradeBtn");
        play.Do("press talentPlane/upgradeBtn");
        Assert.Equal(0, play.pm.talentCount);
        Assert.Equal(1, play.pm.GetSkills("L20000")[0].level);
        Assert.Contains("talent2Box/L20000/levelText: 1/", play.Do("show"));
        // Play reports the reset button disabled while no item 2001 is held.
        Assert.Contains("is not enabled", play.Do("press talentPlane/resetBtn"));
        play.pm.AddItem("2001", 1);
        play.Do("press talentPlane/talent1Btn");
        // Reset costs the one item 2001, returns both points and clears L10000's skill.
        play.Do("press talentPlane/resetBtn");
        Assert.Equal(2, play.pm.talentCount);
        Assert.Empty(play.pm.GetSkills("L10000"));
        Assert.Equal(new BigInteger(0), play.pm.GetItemCount("2001"));
    }

    [Fact] public void ViewLockAndUnlockPets() { Isolated.Run(ViewLockAndUnlockPetsBody); }
    static void ViewLockAndUnlockPetsBody()
    {
        var play = new Play();
        // The bat is first and the lizard second in the pet list, which is the clone order pressed
        // below.
        Pet bat = play.pm.AddPet("373", 1), lizard = play.pm.AddPet("324", 1);
        play.Do("press MainPanel/intoMainBtn");
        play.Do("press HeroPanel/petPlaneBtn");
        if (play.IsOpen("GuidePanel")) play.Do("press petPlane1Guide/exitBtn");
        play.Do("press HeroPanel/petPlane/petListBox/content/PetImageFrame(Clone)#2");
        Assert.Contains("propertyBox/petNameText: " + lizard.model.name, play.Do("show"));
        play.Do("press HeroPanel/petPlane/petListBox/content/PetImageFrame(Clone)");
        Assert.Contains("propertyBox/petNameText: " + bat.model.name, play.Do("show"));
        // As the asserts show, unlockBtn sets isLock on the chosen pet and lockBtn clears it, and
        // the other pet is left as it was.
        play.Do("press propertyBox/petBox/unlockBtn");
        Assert.True(bat.isLock);
        Assert.False(lizard.isLock);
        play.Do("press propertyBox/petBox/lockBtn");
        Assert.False(bat.isLock);

        play.Do("press HeroPanel/petSkillPlaneBtn");
        // The first skill box on page 2 is petSkillList[9], which the card name assert checks.
        play.Do("press petSkillPlane/rightBtn");
        string screen = play.Do("show");
        Assert.Matches(@"petSkillPlane/pageText: 2 / \d", screen);
        play.Do("press petSkillPlane/box/PetSkillDataBox(Clone)/skillBtn");
        Assert.Contains("skillTipPlane/skillCard/cardNameText: " + play.pm.petSkillList[9].name, play.Do("show"));

        // Back on the pet tab no pet is chosen; fragments unlock the chain 324 -> 284 -> 299 in turn.
        play.Do("press HeroPanel/petPlaneBtn");
        Assert.Contains("is not shown", play.Do("press propertyBox/petBox/unlockBtn"));
        play.Do("press petPlane/fragmenPlaneBtn");
        if (play.IsOpen("GuidePanel")) play.Do("press petPlane3Guide/exitBtn");
        // Without fragments this press leaves 284 locked.
        play.Do("press fragmenPlane/box/PetFragmentUI(Clone)/fragmenBtn");
        Assert.False(play.pm.HasUnlockPet("284"));
        // After the unlock, one stuffPhysical and no stuffFire remain, as the asserts below show.
        play.pm.AddItem("1101", 6);
        play.pm.AddItem("1102", 5);
        play.Do("press fragmenPlane/box/PetFragmentUI(Clone)/fragmenBtn");
        Assert.True(play.pm.HasUnlockPet("284"));
        Assert.Equal(new BigInteger(1), play.pm.stuffPhysical);
        Assert.Equal(new BigInteger(0), play.pm.stuffFire);
        // With 284 unlocked, the second fragment entry now names 299, the next pet in the chain.
        Assert.Contains("fragmenPlane/box/PetFragmentUI(Clone)#2/petName: " + PetManager.CreatePetModel("299").name, play.Do("show"));
    }
}
