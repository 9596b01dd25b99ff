using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The start of a run, continuing it after a restart of the program and restarting it, played from
/// the main panel.
/// </summary>
public class RunStartTests
{
    /// <summary>
    /// From a fresh save: start and the difficulty box, which lead to the pets' arrangement.
    /// </summary>
    static Play ToEmbattle(string box)
    {
        var play = new Play();
        play.Do("press MainPanel/intoBtn");
        play.Do("press DifficultyPanel/" + box);
        Assert.True(play.IsOpen("PetBattlePanel"));
        return play;
    }

    static string Text(Play play, string path) { return play.host.Find(path).GetComponent<UnityEngine.UI.Text>().text; }

    [Fact] public void StartANewRunOnAFreshSave() { Isolated.Run(StartANewRunOnAFreshSaveBody); }
    static void StartANewRunOnAFreshSaveBody()
    {
        var play = new Play();
        Assert.Equal(MissionManager.PhaseType.None, play.mm.phase);
        Assert.Equal("开始", Text(play, "MainPanel/intoText"));
        Assert.False(play.host.Find("MainPanel/agBtn").activeSelf);
        // The floor selector can't pass the highest floor reached (none yet); the chosen floor is read by nothing.
        play.Do("press MainPanel/rightBtn");
        Assert.Equal("1", Text(play, "MainPanel/selectLevelText"));
        play.Do("press MainPanel/intoBtn");
        Assert.True(play.IsOpen("DifficultyPanel"));
        Assert.False(play.IsOpen("MainPanel"));
    }

    [Fact] public void ChooseDifficulty() { Isolated.Run(ChooseDifficultyBody); }
    static void ChooseDifficultyBody()
    {
        var play = new Play();
        play.Do("press MainPanel/intoBtn");
        Assert.Equal("普通", Text(play, "DifficultyPanel/box2/levelText"));
        Assert.Equal("残酷", Text(play, "DifficultyPanel/box4/levelText"));
        // The free value moves in steps of 200 and stops at 2500.
        play.Do("press DifficultyPanel/right");
        play.Do("press DifficultyPanel/right");
        Assert.Equal("2900", Text(play, "DifficultyPanel/text"));
        play.Do("press DifficultyPanel/left");
        play.Do("press DifficultyPanel/left");
        play.Do("press DifficultyPanel/left");
        Assert.Equal("2500", Text(play, "DifficultyPanel/text"));
        // The free box hands on the value chosen; its data is that of the highest difficulty, 9.
        play.Do("press DifficultyPanel/right");
        play.Do("press DifficultyPanel/free");
        Assert.Equal(2700, play.mm.Difficulty);
        Assert.Equal(9, play.mm.difficultyData.difficulty);
        Assert.Equal(1000, play.mm.difficultyData.soul);
        Assert.Equal(2700, PlayerPrefs.GetInt("Difficulty"));
        Assert.False(play.IsOpen("DifficultyPanel"));
        Assert.True(play.IsOpen("PetBattlePanel"));
    }

    [Fact] public void InheritSkillsAndPets() { Isolated.Run(InheritSkillsAndPetsBody); }
    static void InheritSkillsAndPetsBody()
    {
        var play = ToEmbattle("box1");
        // Card skills come from spoils after battles (a long way): the game's own call gives three.
        foreach (string id in new[] { "C001004", "C001010", "C001302" }) play.pm.skillCardController.AddSkill(id, 1);
        play.Do("press PetBattlePanel/exitBtn");
        play.Do("press HeroPanel/setupBtn");
        play.Do("press HeroPanel/setupPlane/mainBtn");
        play.Do("press MainPanel/agBtn");
        play.Do("press AlertPanel/okBtn");
        play.Do("press SettlePanel/exitBtn");
        play.Do("press DifficultyPanel/box1");
        Assert.True(play.IsOpen("InheritSkillPanel"));
        Assert.Equal("1 / 1", Text(play, "InheritSkillPanel/selectText"));
        // One skill may be kept: the first is picked already; unpick it, pick the third, then the second is refused.
        Skill third = play.host.Find("InheritSkillPanel/skillSpoilsBox/passive#3").GetComponent<SkillSelectImage>().skill;
        play.Do("press InheritSkillPanel/skillSpoilsBox/passive");
        Assert.Equal("0 / 1", Text(play, "InheritSkillPanel/selectText"));
        play.Do("press InheritSkillPanel/skillSpoilsBox/passive#3");
        play.Do("press InheritSkillPanel/skillSpoilsBox/passive#2");
        Assert.Equal("1 / 1", Text(play, "InheritSkillPanel/selectText"));
        play.Do("press InheritSkillPanel/exitBtn");
        Assert.Equal(new[] { third }, play.pm.skillCardController.skillList);
        Assert.True(play.IsOpen("InheritPetPanel"));
        Pet kept = play.host.Find("InheritPetPanel/petListBox/content/PetImageFrame(Clone)#2").GetComponent<PetShowImage>().pet;
        kept.level = 5;
        play.Do("press InheritPetPanel/petListBox/content/PetImageFrame(Clone)#2");
        play.Do("press InheritPetPanel/exitBtn");
        // The kept pet starts again at level 1, resting; the new run's three starter pets join it.
        Assert.Equal(4, play.pm.petList.Count);
        Assert.Same(kept, play.pm.petList[0]);
        Assert.Equal(1, kept.level);
        Assert.False(kept.isFight);
        Assert.True(play.IsOpen("PetBattlePanel"));
    }

    [Fact] public void PrewarGivesTheStarterPets() { Isolated.Run(PrewarGivesTheStarterPetsBody); }
    static void PrewarGivesTheStarterPetsBody()
    {
        var play = ToEmbattle("box2");
        Assert.Equal(new[] { "324", "406", "393" }, play.pm.petList.Select(p => p.modelId));
        Assert.Equal(new[] { new Vector2(3, 3), new Vector2(3, 2), new Vector2(3, 1) }, play.pm.petList.Select(p => p.battlePosition));
        Assert.All(play.pm.petList, p => Assert.True(p.isFight));
        // The pets stand in their slots on the field, and the arrangement shows them in their rows.
        SceneManager scene = play.host.scene;
        Assert.Same(scene.petBottomRect.Find("3"), play.pm.petList[0].transform.parent);
        Assert.Same(scene.petTopRect.Find("3"), play.pm.petList[2].transform.parent);
        Assert.Same(play.pm.petList[1], play.host.Find("PetBattlePanel/petBattleRow2/3").GetComponent<PetShowImage>().pet);
        Assert.Equal("3/5", Text(play, "PetBattlePanel/battlePetCountText"));
    }

    [Fact] public void ArrangePets() { Isolated.Run(ArrangePetsBody); }
    static void ArrangePetsBody()
    {
        var play = ToEmbattle("box1");
        // More pets come from shops and spoils later in a run: the game's own call gives three to the bag.
        foreach (string id in new[] { "379", "380", "284" }) play.pm.AddPet(id, 1);
        play.host.RunFrames(1);
        play.Do("drag PetBattlePanel/petBox/PetImageFrame(Clone) PetBattlePanel/petBattleRow1/1");
        play.Do("drag PetBattlePanel/petBox/PetImageFrame(Clone) PetBattlePanel/petBattleRow2/5");
        Assert.Equal("5/5", Text(play, "PetBattlePanel/battlePetCountText"));
        Assert.Equal("379", play.pm.petBattlePosition[new Vector2(1, 1)].modelId);
        Assert.Equal("380", play.pm.petBattlePosition[new Vector2(5, 2)].modelId);
        // A sixth pet is refused: it stays in the bag.
        play.Do("drag PetBattlePanel/petBox/PetImageFrame(Clone) PetBattlePanel/petBattleRow3/1");
        Assert.False(play.pm.petList.Single(p => p.modelId == "284").isFight);
        Assert.False(play.pm.petBattlePosition.ContainsKey(new Vector2(1, 3)));
        // A fighting pet dropped on the bag rests; another moves to a free slot.
        play.Do("drag PetBattlePanel/petBattleRow1/3 PetBattlePanel/scrollRect");
        play.Do("drag PetBattlePanel/petBattleRow3/3 PetBattlePanel/petBattleRow3/2");
        Assert.Equal("4/5", Text(play, "PetBattlePanel/battlePetCountText"));
        Pet rested = play.pm.petList.Single(p => p.modelId == "393"), moved = play.pm.petList.Single(p => p.modelId == "324");
        Assert.False(rested.isFight);
        Assert.Equal(new Vector2(2, 3), moved.battlePosition);
        Assert.Same(play.host.scene.petBottomRect.Find("2"), moved.transform.parent);
        // No battle runs here: the pets and their skills do nothing.
        play.Do("wait 3");
        play.Do("press PetBattlePanel/exitBtn");
        Assert.True(play.IsOpen("MapPanel"));
        Assert.Contains("\"x\":2,\"y\":3", PlayerPrefs.GetString(moved.id));
    }

    [Fact] public void MoveOnTheMap() { Isolated.Run(MoveOnTheMapBody); }
    static void MoveOnTheMapBody()
    {
        // Difficulty 8 gives each battle two factors, which the node lists.
        var play = ToEmbattle("box8");
        play.Do("press PetBattlePanel/exitBtn");
        string[] nodes = PlayerPrefs.GetString("PrewarMap").Split(',');
        Assert.Equal(6, nodes.Length);
        string second = nodes[1].Split('&')[2];
        Assert.Equal(2, second.Split(';').Length);
        string factors = Text(play, "MapPanel/box/battleSceneFactorBtn(Clone)#2/Factor");
        Assert.Equal(second.Split(';').Select(id => SkillManager.CreateSkill(id, 1).name + "\n"), factors.Split('\n').Where(s => s != "").Select(s => s + "\n"));
        play.Do("press MapPanel/box/battleSceneFactorBtn(Clone)#2");
        Assert.False(play.IsOpen("MapPanel"));
        Assert.Equal(MissionManager.PhaseType.CommonBattle, play.mm.phase);
        Assert.Equal(second, play.mm.difficultyData.missionData.monsterSkill);
        Assert.Equal("CommonBattle", PlayerPrefs.GetString("PhaseType"));
        Assert.NotNull(play.mm.currentScene);
    }

    [Fact] public void ContinueASavedRunAfterARestart() { Isolated.Run(ContinueASavedRunAfterARestartBody); }
    static void ContinueASavedRunAfterARestartBody()
    {
        var play = ToEmbattle("box3");
        play.Do("drag PetBattlePanel/petBattleRow1/3 PetBattlePanel/petBattleRow1/1");
        play.Do("press PetBattlePanel/exitBtn");
        Isolated.Run(ContinueSecondStart, play.saveDir, PlayerPrefs.GetString("PrewarMap"));
    }
    static void ContinueSecondStart(string dir, string map)
    {
        var play = new Play(dir);
        // The main panel shows the saved run once the save is read.
        Assert.Equal("最高到达1层", Text(play, "MainPanel/levelText"));
        Assert.Equal("继续", Text(play, "MainPanel/intoText"));
        Assert.True(play.host.Find("MainPanel/agBtn").activeSelf);
        play.Do("press MainPanel/intoBtn");
        Assert.True(play.IsOpen("MapPanel"));
        Assert.Equal(MissionManager.PhaseType.Map, play.mm.phase);
        Assert.Equal(map, PlayerPrefs.GetString("PrewarMap"));
        Assert.Equal(6, play.host.Find("MapPanel/box").transform.childCount);
        Assert.Equal(3, play.mm.Difficulty);
        Assert.Equal(new[] { "324", "406", "393" }, play.pm.petList.Select(p => p.modelId));
        Assert.Equal(new Vector2(1, 1), play.pm.petList.Single(p => p.modelId == "393").battlePosition);
        play.Do("press MapPanel/box/battleSceneBtn(Clone)");
        Assert.Equal(MissionManager.PhaseType.CommonBattle, play.mm.phase);
    }

    [Fact] public void RestartARun() { Isolated.Run(RestartARunBody); }
    static void RestartARunBody()
    {
        var play = ToEmbattle("box2");
        play.Do("press PetBattlePanel/exitBtn");
        play.Do("press HeroPanel/setupBtn");
        play.Do("press HeroPanel/setupPlane/mainBtn");
        Assert.Equal("继续", Text(play, "MainPanel/intoText"));
        // The restart asks first; cancelling keeps the run.
        play.Do("press MainPanel/agBtn");
        Assert.Equal("重新开始", Text(play, "AlertPanel/text"));
        play.Do("press AlertPanel/cancelBtn");
        Assert.Equal(MissionManager.PhaseType.Map, play.mm.phase);
        play.mm.missionProgress = 7; // as if the run had reached floor 7 (the game's own setter)
        play.Do("press MainPanel/agBtn");
        play.Do("press AlertPanel/okBtn");
        Assert.True(play.IsOpen("SettlePanel"));
        Assert.Equal(MissionManager.PhaseType.WarSettle, play.mm.phase);
        System.Numerics.BigInteger stones = play.pm.GetItemCount("1201");
        string shown = Text(play, "SettlePanel/soulStoneText");
        Assert.Equal("70", shown); // 7 floors, 10 times on difficulty 2
        play.Do("press SettlePanel/exitBtn");
        play.Do("press AdvertisementPanel/exitBtn"); // skips the ad for half as many again
        Assert.Equal(stones + System.Numerics.BigInteger.Parse(shown), play.pm.GetItemCount("1201"));
        Assert.True(play.IsOpen("DifficultyPanel"));
        Assert.Equal(1, play.mm.missionProgress); // the new run starts at floor 1
        // Saved as choosing the difficulty: a restart of the program here comes back to the choice, not to a second settlement.
        Assert.Equal("Difficulty", PlayerPrefs.GetString("PhaseType"));
        play.Do("press DifficultyPanel/box1");
        Assert.Equal(1, play.mm.Difficulty);
        Assert.True(play.IsOpen("InheritPetPanel"));
    }
}
