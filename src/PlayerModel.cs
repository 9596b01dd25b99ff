/*
 * Sets up the player's role model. The constructor hands a new PlayerProperty and an optional XML
 * element to the base model. Init fills in the player's starting property values. Refresh derives
 * attack and max HP from the current level, and GetNeedExp takes experience thresholds from
 * PlayerManager. Init calls base.Init before writing anything, so any value the base sets on the
 * same fields is replaced by the ones here.
 */
using System.Numerics;
using System.Xml;

public class PlayerModel : BaseRoleModel {
    public PlayerModel(XmlElement xmlElement = null) : base(new PlayerProperty(), xmlElement) {
    }

    protected override void Init() {
        base.Init();
        // The as-cast yields null if property is not a PlayerProperty, and the first assignment
        // below would then throw a NullReferenceException.
        PlayerProperty playerProperty = property as PlayerProperty;
        // Attack's fixed part is kept as a BigInteger, so the constant is widened here; Refresh
        // adds it on top of the level-based attack.
        playerProperty.attack.bigFixedValue = new BigInteger(Constant.playerBaseFixedAttack);
        // Max HP's fixed part stays a plain number, which Refresh truncates to int before adding
        // it to the level-based HP.
        playerProperty.maxHP.fixedValue = Constant.playerFixedMaxHp;
        playerProperty.blockValue.baseValue = 0.3f;
        playerProperty.blockRate.baseValue = 0.33f;
        playerProperty.multiplyAttack.baseValue = Constant.playerMultiplyAttack;
        playerProperty.multiplyAttackPet.baseValue = Constant.playerMultiplyAttack;
        playerProperty.criticalChance.baseValue = Constant.playerBaseCriticalChance;
        playerProperty.criticalDamage.baseValue = Constant.playerBaseCriticalDamage;
        playerProperty.maxMP.baseValue = Constant.playerBaseMaxMp;
        playerProperty.cureMP.baseValue = Constant.playerBaseCureMP;
        playerProperty.suckMP.baseValue = Constant.playerBaseSuckMP;
        playerProperty.cureHP.baseValue = Constant.playerBaseCureHP;
        playerProperty.suckHP.baseValue = Constant.playerBaseSuckHP;
        playerProperty.ballLife.baseValue = Constant.playerBaseBallLife;
        playerProperty.bounciness.baseValue = Constant.playerBaseBounciness;
        playerProperty.attackSpeed.baseValue = Constant.playerBaseAttackSpeed;
        playerProperty.gainGold.baseValue = 1;
        playerProperty.gainExp.baseValue = 1;
        playerProperty.gainEquip.baseValue = 1;
        playerProperty.gainPet.baseValue = 1;
        playerProperty.gainSoul.baseValue = 1;
        playerProperty.restRecoverHP.baseValue = 0.2f;
        playerProperty.restRecoverMP.baseValue = 0.2f;
        playerProperty.restRecoverPetMP.baseValue = 0.2f;
        playerProperty.eliteAttack.baseValue = 1;
        playerProperty.bossAttack.baseValue = 1;
        playerProperty.injuryShieldMax.baseValue = 5;
        playerProperty.battlePetCount.baseValue = 5;
        playerProperty.cardSkillMaxLevel.baseValue = 200;
        playerProperty.arrowMaxLevel.baseValue = 200;
        playerProperty.arrowAddGradeRate5.baseValue = 1;
        playerProperty.arrowGrade.baseValue = 0;
        playerProperty.arrowGoldLevel.baseValue = 10;
        playerProperty.skillShopGrade.baseValue = 1;
        playerProperty.rateEquip6.baseValue = 0;
        playerProperty.commonMissionDropArtifactRate.baseValue = 0;
        playerProperty.fieldArtifactAmount.baseValue = 3;
        playerProperty.missionAppearEliteRate.baseValue = 0.04f;
        playerProperty.missionAppearTrainingRate.baseValue = 0.1f;
        playerProperty.missionAppearEyeRate.baseValue = 0.02f;
        playerProperty.missionAppearSkillShopRate.baseValue = 0;
        playerProperty.cardChangeCount.baseValue = Constant.cardChangeCount;
        playerProperty.cardShowCount.baseValue = Constant.cardShowCount;
        playerProperty.cardGoldReduce.baseValue = Constant.cardDiscountGold;
        // These two set baseValueMax rather than baseValue, unlike the surrounding lines.
        playerProperty.skillPassiveBagCount.baseValueMax = 26;
        playerProperty.skillActiveBagCount.baseValueMax = 4;
        playerProperty.attackElevate.baseValue = 1;
        playerProperty.monsterDropChancePet.baseValue = Constant.monsterDropChance_Pet;
        playerProperty.monsterDropChancePet1.baseValue = Constant.monsterDropChance_Pet1;
        playerProperty.monsterDropChancePet2.baseValue = Constant.monsterDropChance_Pet2;
        playerProperty.bossDropChancePet.baseValue = Constant.bossDropChance_Pet;
        playerProperty.bossDropChancePet1.baseValue = Constant.bossDropChance_Pet1;
        playerProperty.bossDropChancePet2.baseValue = Constant.bossDropChance_Pet2;
        playerProperty.inheritPetAmount.baseValue = Constant.petInheritAmount;
        playerProperty.inheritSkillAmount.baseValue = Constant.skillInheritAmount;
        playerProperty.inheritArtifactAmount.baseValue = 0;
        playerProperty.beAttackedCount.baseValue = 9999;
    }

    protected override void Refresh() {
        // Attack is rebuilt from the level on every refresh: PlayerManager's attack for that
        // level, passed through M with the current multiplyAttack value, plus the fixed attack set
        // in Init, plus the level itself. At level 5 that last term adds 5.
        property.attack.bigBasics = Singleton<PlayerManager>.Instance.GetPlayerAttack(level).M(property.multiplyAttack.value) + property.attack.bigFixedValue + level;
        // Max HP is PlayerManager's HP for the level, plus the fixed max HP truncated to int, plus
        // ten per level. At level 3 the last term is 30, and a fixed value of 12.7 would
        // contribute 12.
        property.maxHP.bigBasics = Singleton<PlayerManager>.Instance.GetPlayerHp(level) + (int)property.maxHP.fixedValue + level * 10;
    }

    /// <summary>
    /// Role's Init, level setter, AddExp and cumulationExp all reach this through model, so for a
    /// player every experience threshold comes from PlayerManager.
    /// </summary>
    public override BigInteger GetNeedExp(int value) {
        return Singleton<PlayerManager>.Instance.GetPlayerNeedExp(value);
    }
}
