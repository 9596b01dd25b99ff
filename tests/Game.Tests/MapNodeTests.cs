using System.Linq;
using System.Numerics;
using Xunit;

/// <summary>
/// The map's special nodes. A node is opened as the map's button does
/// (MapPanel.onBtnClick with a MapMissionData of its type, which MapMediator turns into
/// MissionManager.Phase_MissionStart): the map rolls its nodes at random, so the test picks the type.
/// </summary>
public class MapNodeTests
{
    static void OpenNode(Play play, MapManager.MissionType type)
    {
        play.host.ui.mapPanel.onBtnClick.Invoke(new MapMissionData { type = type });
        play.Do("wait 0.1");
    }

    [Fact] public void EyesEventPaysAndGrantsTheSkill() { Isolated.Run(EyesBody); }
    static void EyesBody()
    {
        var play = Play.ToTheMap();
        OpenNode(play, MapManager.MissionType.Eyes);
        Assert.True(play.IsOpen("EyesPanel"));
        EyesData data = EyesManager.eyesDataList.First(e => e.explain == play.host.ui.eyesPanel.explainText.text);
        // Option 2 costs an idle pet: the three starter pets all fight, so its cost shows red and
        // nothing is paid or granted.
        Assert.Contains("<color=#FF000D>失去", play.Do("show"));
        play.Do("press EyesPanel/box/TextButton(Clone)#2");
        Assert.Equal(3, play.pm.petList.Count);
        // Option 1 costs gold the new run doesn't have: the shortage alert, and nothing granted.
        play.Do("press EyesPanel/box/TextButton(Clone)");
        Assert.Contains("金币不足", play.Do("show"));
        Assert.Empty(play.pm.player.skillEyeController.skillList);
        play.pm.AddGold(300);
        play.Do("press EyesPanel/box/TextButton(Clone)");
        Assert.Equal(300 - BigInteger.Parse(data.list[0].payCount), play.pm.gold);
        Assert.Equal(data.list[0].skill, play.pm.player.skillEyeController.skillList.Single().id);
        play.Do("press EyesPanel/exitBtn");
        Assert.Equal(2, play.mm.missionProgress);
        Assert.True(play.IsOpen("PetBattlePanel"));
    }

    [Fact] public void PetSynthesisOnTheNode() { Isolated.Run(PetSynthesisBody); }
    static void PetSynthesisBody()
    {
        var play = Play.ToTheMap();
        OpenNode(play, MapManager.MissionType.PetSynthesis);
        Assert.True(play.IsOpen("PetSynthesisPanel"));
        string list = "PetSynthesisPanel/synthesisPetPlane/petListBox/content/PetImageFrame(Clone)";
        play.Do("press " + list);
        play.Do("press " + list + "#2");
        // Two of the three pets a synthesis takes: the button stays disabled.
        Assert.Contains("is not enabled", play.Do("press PetSynthesisPanel/synthesisPetPlane/synthesisEnterBtn"));
        play.Do("press " + list + "#3");
        play.Do("press PetSynthesisPanel/synthesisPetPlane/synthesisEnterBtn");
        Assert.Equal(2, play.pm.petList.Single().grade);
        play.Do("press PetSynthesisPanel/exitBtn");
        Assert.Equal(2, play.mm.missionProgress);
        Assert.True(play.IsOpen("PetBattlePanel"));

    }

    [Fact] public void BuyInThePetShopAndTheSkillShop() { Isolated.Run(ShopBody); }
    static void ShopBody()
    {
        var play = Play.ToTheMap();
        OpenNode(play, MapManager.MissionType.PetShop);
        ShopVO[] items = Singleton<ShopManager>.Instance.currentShopItem;
        Assert.Contains("ShopPanel/box/ShopItem(Clone)#9/goldText", play.Do("show"));
        // No gold yet: the shortage alert, nothing bought.
        play.Do("press ShopPanel/box/ShopItem(Clone)/buyBtn");
        Assert.Contains("金币不足", play.Do("show"));
        Assert.Equal(3, play.pm.petList.Count);
        play.pm.AddGold(items[0].gold + items[1].gold);
        play.Do("press ShopPanel/box/ShopItem(Clone)/buyBtn");
        play.Do("press ShopPanel/box/ShopItem(Clone)#2/buyBtn");
        Assert.Equal(0, play.pm.gold);
        Assert.Equal(new[] { items[0].id, items[1].id }, play.pm.petList.Skip(3).Select(p => p.modelId).ToArray());
        string screen = play.Do("show");
        Assert.DoesNotContain("ShopItem(Clone)#2/buyBtn", screen);
        Assert.Contains("ShopItem(Clone)#3/buyBtn", screen);
        play.Do("press ShopPanel/exitBtn");
        Assert.True(play.IsOpen("PetBattlePanel"));

        play.Do("press PetBattlePanel/exitBtn");
        OpenNode(play, MapManager.MissionType.SkillShop);
        items = Singleton<ShopManager>.Instance.currentShopItem;
        play.pm.AddGold(items[0].gold + items[2].gold);
        play.Do("press ShopPanel/box/ShopItem(Clone)/buyBtn");
        play.Do("press ShopPanel/box/ShopItem(Clone)#3/buyBtn");
        Assert.Equal(0, play.pm.gold);
        Assert.Equal(new[] { items[0].id, items[2].id }, play.pm.todoSkills.Select(s => s.id).ToArray());
        // The bought skills wait in the skill spoils' todo list.
        play.Do("press ShopPanel/exitBtn");
        Assert.Equal(3, play.mm.missionProgress);
        Assert.True(play.IsOpen("SkillSpoilsPanel"));
    }

    [Fact] public void RestRecoversHpAndMp() { Isolated.Run(RestBody); }
    static void RestBody()
    {
        var play = Play.ToTheMap();
        Body body = play.pm.player.mainBody;
        BigInteger hp = body.hp;
        float mp = play.pm.player.mpController.mp - 50;
        play.pm.player.mpController.mp = mp;
        OpenNode(play, MapManager.MissionType.Rest);
        Assert.Contains("你的生命值恢复了0.2", play.Do("show"));
        Assert.Equal(BigInteger.Min(body.hpMax, hp + body.hpMax / 5), body.hp);
        Assert.Equal(mp + play.pm.player.mpController.mpMax * 0.2f, play.pm.player.mpController.mp, 3);
        play.Do("press RestPanel/enterBtn");
        Assert.Equal(2, play.mm.missionProgress);
        Assert.True(play.IsOpen("PetBattlePanel"));
    }

    [Fact] public void SecretStageIsWonByHittingTheThreeTargets() { Isolated.Run(SecretBody); }
    static void SecretBody()
    {
        var play = Play.ToTheMap();
        // Opened after a won battle (ended as its controller ends it): the pets fight no more.
        play.Do("press MapPanel/box/battleSceneBtn(Clone)");
        play.Do("press GuidePanel/battleGuide/exitBtn");
        play.Do("wait 3");
        play.mm.currentMission.onSceneComplete.Invoke();
        play.Do("wait 3");
        Assert.True(play.IsOpen("PostwarPanel"));
        Assert.Equal(2, play.mm.missionProgress);
        play.Do("toggle HeroPanel/adventurePlaneBtn on");
        // Only stage 1 is unlocked on a new save.
        Assert.Contains("is not enabled", play.Do("press HeroPanel/adventurePlane/box/2"));
        play.Do("press HeroPanel/adventurePlane/box/1");
        Assert.Contains("BattleUIPanel/lifeText: 剩余次数：10", play.Do("show"));
        // Stage 1's targets stand left, in the middle and right, below the hero: a shot from the
        // middle (once the attack is ready), then the hero dragged under each side target.
        play.Do("wait 1");
        play.Do("press BattleUIPanel/shootBtn");
        Assert.Contains("剩余次数：9", play.Do("show"));
        play.Do("wait 2");
        play.Do("swipe -300");
        play.Do("press BattleUIPanel/shootBtn");
        play.Do("wait 2");
        play.Do("swipe 600");
        play.Do("press BattleUIPanel/shootBtn");
        play.Do("wait 3");
        Assert.True(play.IsOpen("SpoilsPanel"));
        // One set of spoils: an equipment, and at times a pet.
        Assert.Single(play.pm.equipList);
        Assert.Equal(1 + play.pm.petList.Count - 3, play.host.ui.spoilsPanel.box.transform.childCount);
        Assert.Equal(2, play.mm.unlockSecretSceneProgress);
        Assert.Equal(2, UnityEngine.PlayerPrefs.GetInt("UnlockSecretSceneProgress"));
        Assert.True(play.host.Find("HeroPanel/adventurePlane/box/2").GetComponent<UnityEngine.UI.Button>().interactable);
        // The stage ends as a node of the map does: the next floor's map, once.
        Assert.Contains("MapPanel/currentMapLevelText: 第3关", play.Do("show"));
        play.Do("press SpoilsPanel/enterBtn");
        play.Do("wait 3");
        Assert.False(play.IsOpen("SpoilsPanel"));
        Assert.Equal(3, play.mm.missionProgress);
    }
}
