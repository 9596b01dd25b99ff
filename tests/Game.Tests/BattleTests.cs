using System.Linq;
using System.Numerics;
using UnityEngine;
using Xunit;

/// <summary>
/// Battles played from the start: the map's battle nodes, the battle screen, the farm stage, an
/// active skill and auto battle, death and the ending.
/// </summary>
public class BattleTests
{
    /// <summary>
    /// The first battle of the map, past the battle guide.
    /// </summary>
    static Play ToTheFirstBattle()
    {
        var play = Play.ToTheMap();
        play.Do("press MapPanel/box/battleSceneBtn(Clone)");
        play.Do("press battleGuide/exitBtn");
        Assert.Equal(MissionManager.PhaseType.CommonBattle, play.mm.phase);
        return play;
    }

    /// <summary>
    /// Lets game time run until the panel opens (at most about the given seconds).
    /// </summary>
    static void WaitFor(Play play, string panel, int seconds)
    {
        for (int i = 0; i < seconds && !play.IsOpen(panel); i += 5) play.Do("wait 5");
        Assert.True(play.IsOpen(panel), panel + " not open");
    }

    static string Text(Play play, string path)
    {
        return play.host.Find(path).GetComponent<UnityEngine.UI.Text>().text;
    }

    static Monster Boss(Play play)
    {
        return play.mm.currentMission.monsterList.OfType<Monster>().Single(m => m.name.Contains("/Boss/"));
    }

    /// <summary>
    /// The boss of a high floor takes minutes to wear down: the rest of its health at once.
    /// </summary>
    static void FinishTheBoss(Play play)
    {
        Monster boss = Boss(play);
        boss.mainBody.Hurt(boss.mainBody.hp, 0, 0, null, null, null);
    }

    [Fact] public void FightACommonAndABossBattle() { Isolated.Run(FightACommonAndABossBattleBody); }

    static void FightACommonAndABossBattleBody()
    {
        var play = ToTheFirstBattle();
        Assert.Equal("1", Text(play, "BattleUIPanel/missionText"));
        // The pets take monsters near them as targets and shoot them; those monsters' bullets hurt the pets.
        int petHits = 0, bulletHurts = 0;
        foreach (Pet pet in play.pm.battlePetList)
        {
            pet.attackController.onHitAfter.AddListener(d => petHits++);
            pet.mainBody.onHurt.AddListener(d => { if (d.ball != null && d.attack > 0) bulletHurts++; });
        }
        // Each of the hero's balls that dies is reported to the skills once.
        int ballDeaths = 0, reported = 0;
        play.pm.player.attackController.onShoot.AddListener(b => b.onDead.AddListener(d => ballDeaths++));
        play.pm.player.attackController.onBallDead.AddListener(b => reported++);
        play.Do("wait 5");
        Assert.Contains(play.pm.battlePetList, p => p.attackController.currentAttackRole is Monster);
        WaitFor(play, "PostwarPanel", 90);
        Assert.True(petHits > 0 && bulletHurts > 0);
        Assert.True(ballDeaths > 0);
        Assert.Equal(ballDeaths, reported);
        // The monsters died to the player's and pets' balls: their exp raised the level, the floor is won
        // and its spoils give gold.
        Assert.True(play.pm.player.level > 1);
        Assert.True(int.Parse(Text(play, "BattleUIPanel/killText")) >= 50);
        Assert.Equal(2, play.mm.missionProgress);
        Assert.Equal(1, play.mm.highestProgress);
        Assert.Equal("20", Text(play, "PostwarPanel/winTimeline/goldText"));

        // Floor 10 (the floors and spoils between skipped): its map has a boss beside the battles.
        play.mm.missionProgress = 10;
        play.mm.Phase_Map();
        Assert.Equal(6, play.host.Find("MapPanel/box").transform.Cast<Transform>().Count(b => b.name.StartsWith("battleSceneBtn")));
        play.Do("press MapPanel/box/bossSceneBtn(Clone)");
        Assert.Equal(MissionManager.PhaseType.BossBattle, play.mm.phase);
        // The boss is out at once, among the waves, and only its death wins.
        play.Do("wait 5");
        Assert.NotNull(Boss(play));
        Assert.True(play.host.Find("BattleUIPanel/bossTime").activeInHierarchy);
        FinishTheBoss(play);
        play.Do("wait 2");
        Assert.True(play.IsOpen("PostwarPanel"));
        Assert.False(play.host.Find("BattleUIPanel/bossTime").activeInHierarchy);
        Assert.Equal(11, play.mm.missionProgress);
        Assert.Equal(10, play.mm.highestProgress);
    }

    [Fact] public void FarmStage() { Isolated.Run(FarmStageBody); }

    static void FarmStageBody()
    {
        var play = ToTheFirstBattle();
        // The battle screen's exit button leaves the battle for the farm stage of the floor.
        play.Do("press BattleUIPanel/exitBtn");
        Assert.IsType<FarmSceneController>(play.mm.currentMission.sceneController);
        Assert.True(play.host.Find("BattleUIPanel/countdownText").activeInHierarchy);
        play.Do("wait 10");
        // The timer counts down from 20 while the monsters come faster, up to 100 at once.
        int left = int.Parse(Text(play, "BattleUIPanel/countdownText"));
        Assert.InRange(left, 8, 12);
        Assert.Equal(100, play.mm.currentMission.sceneController.monsterCount);
        int kills = int.Parse(Text(play, "BattleUIPanel/killText"));
        Assert.True(kills > 0);
        Assert.False(play.IsOpen("PostwarPanel"));
        // Time up: the stage ends whatever is left, and the floor is won.
        WaitFor(play, "PostwarPanel", 15);
        Assert.Equal("0", Text(play, "BattleUIPanel/countdownText"));
        Assert.True(int.Parse(Text(play, "BattleUIPanel/killText")) > kills);
        Assert.Equal(2, play.mm.missionProgress);
    }

    [Fact] public void UseAnActiveSkillAndToggleAutoBattle() { Isolated.Run(UseAnActiveSkillAndToggleAutoBattleBody); }

    static void UseAnActiveSkillAndToggleAutoBattleBody()
    {
        var play = ToTheFirstBattle();
        // An active card skill, as the spoils screen gives it: it shows in the skill bar.
        Skill skill = play.pm.skillCardController.AddSkill("C510001", 1);
        var slot = play.host.Find("BattleUIPanel/skillBox/skill1").GetComponent<PlayerSkillImage>();
        Assert.Same(skill, slot.skill);
        // It costs more mana than the hero's 100: the press does nothing.
        play.Do("press BattleUIPanel/skillBox/skill1");
        Assert.False(skill.isCooling);
        Assert.Equal(100, (int)play.pm.player.mp);
        // A passive card skill of more mana (and its regeneration) makes it affordable.
        play.pm.skillCardController.AddSkill("C001005", 1);
        play.Do("wait 15");
        float mp = play.pm.player.mp;
        Assert.True(mp >= skill.expendMp);
        play.Do("press BattleUIPanel/skillBox/skill1");
        Assert.True(skill.isCooling);
        Assert.True(play.pm.player.mp < mp - skill.expendMp + 1);
        play.Do("wait 1");
        // Its small balls rain down beside the hero's.
        Assert.Contains(play.mm.currentMission.ballList, b => b.url == BallType.SKILL2001);

        // Auto battle opens above level 10: the hero, a few levels up now, does not see its button.
        Assert.Contains("is not shown", play.Do("press BattleUIPanel/autoPlane/autoBtn"));
        Assert.False(play.mm.autoBattle);
        play.pm.player.level = 11; // ten levels on (earned or bought; set here)
        // On: saved, the active skills use themselves, the hero walks to and fro.
        float x = play.pm.player.transform.localPosition.x;
        play.Do("press BattleUIPanel/autoPlane/autoBtn");
        Assert.True(play.mm.autoBattle);
        Assert.Equal(1, PlayerPrefs.GetInt("AutoBattle"));
        Assert.True(skill.autoUse);
        Assert.True(play.host.Find("BattleUIPanel/autoBox").activeSelf);
        play.Do("wait 1");
        Assert.NotEqual(x, play.pm.player.transform.localPosition.x);
        // The floor won, the gold is paid and the next battle starts with no spoils screen.
        BigInteger gold = play.pm.gold;
        for (int i = 0; i < 18 && play.mm.missionProgress == 1; i++) play.Do("wait 5");
        play.Do("wait 2");
        Assert.Equal(2, play.mm.missionProgress);
        Assert.True(play.pm.gold > gold);
        Assert.False(play.IsOpen("PostwarPanel"));
        Assert.NotNull(play.mm.currentMission);
        play.Do("press BattleUIPanel/autoPlane/autoBtn");
        Assert.False(play.mm.autoBattle);
        Assert.Equal(0, PlayerPrefs.GetInt("AutoBattle"));
        Assert.False(skill.autoUse);
    }

    [Fact] public void SkillBuffsHoldOnceAndFrostSlows() { Isolated.Run(SkillBuffsHoldOnceAndFrostSlowsBody); }

    static void SkillBuffsHoldOnceAndFrostSlowsBody()
    {
        var play = ToTheFirstBattle();
        // 魔法容器 (as the setup plane's add-skill gives it): above 80 % mp one attack buff holds, not one a loop.
        Skill container = play.pm.skillCardController.AddSkill("S1001003", 1);
        // The pets' P19205: its frost slows the monsters it hits.
        foreach (Pet pet in play.pm.battlePetList) pet.skillController.AddSkill("P19205", 1);
        Monster frozen = null;
        for (int i = 0; i < 300 && frozen == null; i++)
        {
            play.Do("wait 0.1");
            frozen = play.mm.currentMission.monsterList.OfType<Monster>().FirstOrDefault(m => m.mainBody.buffController.HasBuffEffect(typeof(FrostBuffEffect)));
        }
        Assert.Equal(1, play.pm.player.buffController.buffList.Count(b => b.skill == container));
        Assert.True(frozen.property.moveSpeed.value < frozen.property.moveSpeed.baseValue);
        // 大棒棒 lengthens a stun the hero gives to a frosted monster by 2 s; a defence buff is no stun.
        Buff Give(System.Action<Buff> set)
        {
            var buff = new Buff(container, 1f);
            set(buff);
            frozen.mainBody.buffController.AddBuff(buff);
            return buff;
        }
        Assert.Equal(1f, Give(b => b.SetStun()).currentTime);
        play.pm.skillArtifactController.AddSkill("S4000008", 1);
        Assert.Equal(3f, Give(b => b.SetStun()).currentTime);
        Assert.Equal(1f, Give(b => b.SetDefense(-100)).currentTime);
        // 冰霜之击 counts the kill of a frosted monster: the killer hears of it before death clears the buffs.
        Skill strike = play.pm.player.skillEquipController.AddSkill("R00001", 1);
        frozen.mainBody.Hurt(frozen.mainBody.hp * 10, 0, 0, null, strike, play.pm.player);
        Assert.Equal(1, strike.task);
        // A pet's passive 攻击1 at level 10 (+200 %) raises its attack.
        Pet first = play.pm.battlePetList.First();
        BigInteger attack = first.property.attack.bigValue;
        first.skillController.AddSkill("P10001", 10);
        Assert.True(first.property.attack.bigValue > attack);
        Body hero = play.pm.player.mainBody;
        // Crit-chance toughness lowers the chance of a crit, not its damage.
        play.pm.player.property.blockRate.baseValue = 0;
        BigInteger crit = hero.Hurt(100, 2, 0.5f, null, null, null).attack;
        play.pm.player.property.toughnessCriticalChance.baseValue = 0.2f;
        Assert.Equal(crit, hero.Hurt(100, 2, 0.5f, null, null, null).attack);
        // 黑领结's halo gives health with its max health bonus once, not again at each renewal.
        play.pm.skillCardController.AddSkill("C025000", 1);
        play.Do("wait 3.5");
        hero.SetHP(hero.hp / 2);
        BigInteger half = hero.hp;
        play.Do("wait 3");
        Assert.True(hero.hp <= half);
        // A full block value (C517001's buff) stops a blocked blow, and a 6 s shield outlasts a second.
        play.pm.player.property.blockRate.baseValue = 1;
        play.pm.player.property.blockValue.baseValue = 1;
        Assert.Equal(0, (int)hero.Hurt(100, 0, 0, null, null, null).attack);
        hero.AddShield("test", 1000000, 6f);
        play.Do("wait 1");
        Assert.NotNull(hero.GetShieldData("test"));
    }

    [Fact] public void AFloorSkillCutsTheHeroesHealing() { Isolated.Run(AFloorSkillCutsTheHeroesHealingBody); }

    static void AFloorSkillCutsTheHeroesHealingBody()
    {
        // A battle node whose floor skill is 莆系疗法: the enemies of the monsters heal 80 % less.
        var play = Play.ToTheMap();
        play.mm.Phase_Map("BattleScene&MapMissionData&F100021;");
        play.Do("press MapPanel/box/battleSceneFactorBtn(Clone)");
        play.Do("press battleGuide/exitBtn");
        play.Do("wait 1.5");
        Assert.Equal(-0.8f, play.pm.player.property.beCure.value, 3);
    }

    [Fact] public void DeathLeadsToTheSettlement() { Isolated.Run(DeathLeadsToTheSettlementBody); }

    static void DeathLeadsToTheSettlementBody()
    {
        var play = ToTheFirstBattle();
        play.Do("wait 3");
        BigInteger stones = play.pm.soulStone;
        // The debug key H: a blow of 1000 the level-1 hero (210 health) does not survive. Half the
        // time the revive skill keeps it at 1 and offers an ad to come back: the player declines.
        // 魔力护盾 (an equipment talent) with no mana left to pay for the blow does not stop it.
        play.pm.player.skillEquipController.AddSkill("T5121", 1);
        play.pm.player.mpController.mp = 0;
        play.Do("key H");
        if (play.IsOpen("AdvertisementPanel"))
        {
            Assert.Equal("复活", Text(play, "AdvertisementPanel/rewardText"));
            Assert.Equal(1, (int)play.pm.player.hp);
            play.Do("press AdvertisementPanel/exitBtn");
        }
        Assert.True(play.IsOpen("FailPanel"));
        Assert.Equal(MissionManager.PhaseType.Dead, play.mm.phase);
        play.Do("wait 3");
        // The settlement counts the floors held out; floor 1 on the easiest difficulty is worth 1.
        Assert.True(play.IsOpen("SettlePanel"));
        Assert.False(play.IsOpen("FailPanel"));
        Assert.Null(play.mm.currentMission);
        Assert.Equal("抵御了1天", Text(play, "SettlePanel/missionText"));
        Assert.Equal("1", Text(play, "SettlePanel/soulStoneText"));
        play.Do("press SettlePanel/exitBtn");
        Assert.Equal(stones + 1, play.pm.soulStone);
        // Back to the main screen, the run over, the hero (hidden by its death) back on the field.
        Assert.True(play.IsOpen("MainPanel"));
        Assert.True(play.pm.player.gameObject.activeInHierarchy);
        Assert.Equal(MissionManager.PhaseType.None, play.mm.phase);
        Assert.Equal(1, play.mm.missionProgress);
        Isolated.Run(NewRunAfterARestart, play.saveDir);
    }
    static void NewRunAfterARestart(string dir)
    {
        // The settled run stays settled: a new start offers a new run and pays nothing again.
        var play = new Play(dir);
        Assert.Equal(MissionManager.PhaseType.None, play.mm.phase);
        Assert.Equal("开始", Text(play, "MainPanel/intoText"));
        BigInteger stones = play.pm.soulStone;
        play.Do("press MainPanel/intoBtn");
        Assert.True(play.IsOpen("DifficultyPanel"));
        Assert.Equal(stones, play.pm.soulStone);
    }

    [Fact] public void TheEndingAfterTheBigBoss() { Isolated.Run(TheEndingAfterTheBigBossBody); }

    static void TheEndingAfterTheBigBossBody()
    {
        var play = Play.ToTheMap();
        // Floor 100 (the way there skipped): its map offers the boss and the big boss.
        play.mm.missionProgress = 100;
        play.mm.Phase_Map();
        Assert.NotNull(play.host.Find("MapPanel/box/bossSceneBtn(Clone)"));
        play.Do("press MapPanel/box/bigBossBtn(Clone)");
        play.Do("press battleGuide/exitBtn");
        Assert.Equal(MissionManager.PhaseType.BigBossBattle, play.mm.phase);
        play.Do("wait 3");
        Assert.Equal("b2002", Boss(play).modelId);
        FinishTheBoss(play);
        play.Do("wait 2");
        // No spoils: the ending, then the settlement of the 101 floors held out.
        Assert.True(play.IsOpen("EndingPanel"));
        Assert.False(play.IsOpen("PostwarPanel"));
        play.Do("press EndingPanel/botton");
        Assert.True(play.IsOpen("SettlePanel"));
        Assert.Equal("101", Text(play, "SettlePanel/soulStoneText"));
        // Leaving offers an ad for half as many again.
        play.Do("press SettlePanel/exitBtn");
        Assert.True(play.IsOpen("AdvertisementPanel"));
    }
}
