/// <summary>
/// Player stats: the *Pet stats are bonuses handed to every pet (PetModel links them), the rest
/// drive the run (drops, shops, cards, arrows, missions, rest and battle recovery).
/// </summary>
public class PlayerProperty : Property
{
    /// <summary>
    /// Skill.SetRoleProperty and SetRolePropertyBig find a stat by its field name through
    /// reflection (GetField), so each stat here has to stay a public field, and renaming one breaks
    /// every skill that passes the old name as its key. A skill's change to a field is undone
    /// whenever that skill is recomputed or removed. Every field gets its own PropertyVO, so no two
    /// stats share one instance.
    /// </summary>
    public PropertyVO attackPet = new PropertyVO();
    public PropertyVO attackSpeedPet = new PropertyVO();
    public PropertyVO ballLifePet = new PropertyVO();
    public PropertyVO blockRatePet = new PropertyVO();
    public PropertyVO blockValuePet = new PropertyVO();
    public PropertyVO criticalChancePet = new PropertyVO();
    public PropertyVO criticalDamagePet = new PropertyVO();
    public PropertyVO cureHPPet = new PropertyVO();
    public PropertyVO cureRateHPPet = new PropertyVO();
    public PropertyVO defensePet = new PropertyVO();
    public PropertyVO dodgePet = new PropertyVO();
    public PropertyVO maxHPPet = new PropertyVO();
    public PropertyVO multiplyAttackPet = new PropertyVO();
    public PropertyVO physicalAttackPet = new PropertyVO();
    public PropertyVO fireAttackPet = new PropertyVO();
    public PropertyVO iceAttackPet = new PropertyVO();
    public PropertyVO thunderAttackPet = new PropertyVO();
    public PropertyVO physicalResistancePet = new PropertyVO();
    public PropertyVO fireResistancePet = new PropertyVO();
    public PropertyVO iceResistancePet = new PropertyVO();
    public PropertyVO thunderResistancePet = new PropertyVO();
    public PropertyVO gainExpPet = new PropertyVO();
    /// <summary>
    /// Skill.cooldown reads reducesCooldown from the base Property, not this field.
    /// </summary>
    public PropertyVO reducesCooldownPet = new PropertyVO();
    public PropertyVO reviveTimePet = new PropertyVO();
    public PropertyVO skillCountPet = new PropertyVO();
    public PropertyVO monsterDropChancePet = new PropertyVO();
    public PropertyVO monsterDropChancePet1 = new PropertyVO();
    public PropertyVO monsterDropChancePet2 = new PropertyVO();
    public PropertyVO bossDropChancePet = new PropertyVO();
    public PropertyVO bossDropChancePet1 = new PropertyVO();
    public PropertyVO bossDropChancePet2 = new PropertyVO();
    /// <summary>
    /// Skill.provideExp multiplies the exp given by a consumed skill whose id contains "P" by 1
    /// plus this value. For example, with cardSkillExpReduce at 0, a cumulated exp of 300 plus the
    /// level-1 step of 100 becomes 600 at a value of 0.5.
    /// </summary>
    public PropertyVO petSkillExpAddRate = new PropertyVO();
    public PropertyVO petStuffDrogRate = new PropertyVO();
    public PropertyVO battlePetCount = new PropertyVO();
    public PropertyVO synthesisPetCount = new PropertyVO();
    public PropertyVO inheritPetAmount = new PropertyVO();
    public PropertyVO inheritSkillAmount = new PropertyVO();
    public PropertyVO inheritArtifactAmount = new PropertyVO();

    public PropertyVO bounciness = new PropertyVO();
    public PropertyVO attackElevate = new PropertyVO();
    public PropertyVO eliteAttack = new PropertyVO();
    public PropertyVO bossAttack = new PropertyVO();
    public PropertyVO burnAttack = new PropertyVO();
    public PropertyVO burnInterval = new PropertyVO();

    public PropertyVO gainGold = new PropertyVO();
    public PropertyVO gainEquip = new PropertyVO();
    public PropertyVO gainPet = new PropertyVO();
    public PropertyVO gainSoul = new PropertyVO();
    public PropertyVO rateEquip6 = new PropertyVO();
    public PropertyVO equipAttributeAmount = new PropertyVO();
    public PropertyVO equipDecomposeStuff3By5Rate = new PropertyVO();
    public PropertyVO equipDecomposeStuff4Rate = new PropertyVO();

    public PropertyVO arrowGrade = new PropertyVO();
    public PropertyVO arrowMaxLevel = new PropertyVO();
    public PropertyVO arrowGoldLevel = new PropertyVO();
    public PropertyVO arrowGoldReduce = new PropertyVO();
    public PropertyVO arrowExtraGold = new PropertyVO();
    public PropertyVO arrowAddGradeRate5 = new PropertyVO();

    public PropertyVO cardShowCount = new PropertyVO();
    public PropertyVO cardChangeCount = new PropertyVO();
    /// <summary>
    /// Skill.gold is grade times own level times 100 times (1 minus this value). Grade 2, level 3
    /// and a value of 0.25 give 450, and recastGold is half of that, 225.
    /// </summary>
    public PropertyVO cardGoldReduce = new PropertyVO();
    public PropertyVO cardSkillMaxLevel = new PropertyVO();
    /// <summary>
    /// Skill.NeedExp scales the 100-per-level cost of the player's skills by 1 plus this value,
    /// with a floor of 0.1. A value of -0.2 makes level 3 need 240 exp; any value at or below -0.9
    /// leaves the factor at 0.1, so level 3 then needs 30.
    /// </summary>
    public PropertyVO cardSkillExpReduce = new PropertyVO();
    public PropertyVO skillActiveBagCount = new PropertyVO();
    public PropertyVO skillPassiveBagCount = new PropertyVO();
    public PropertyVO skillShopGrade = new PropertyVO();

    public PropertyVO battleRecoverHP = new PropertyVO();
    public PropertyVO battleRecoverMP = new PropertyVO();
    public PropertyVO battleRecoverPetMP = new PropertyVO();
    public PropertyVO restRecoverHP = new PropertyVO();
    public PropertyVO restRecoverMP = new PropertyVO();
    public PropertyVO restRecoverPetMP = new PropertyVO();

    public PropertyVO missionAppearEliteRate = new PropertyVO();
    public PropertyVO missionAppearTrainingRate = new PropertyVO();
    public PropertyVO missionAppearEyeRate = new PropertyVO();
    public PropertyVO missionAppearSkillShopRate = new PropertyVO();
    public PropertyVO handupIntoTrainingRate = new PropertyVO();
    public PropertyVO commonMissionDropArtifactRate = new PropertyVO();
    public PropertyVO trainingMissionDropArtifactRate = new PropertyVO();
    public PropertyVO fieldArtifactAmount = new PropertyVO();
    public PropertyVO exerciseSceneSurplusTime = new PropertyVO();
    public PropertyVO exerciseSceneMaxMonsterCount = new PropertyVO();
    public PropertyVO exerciseSceneAddMonsterCount = new PropertyVO();
    public PropertyVO exerciseSceneAddMonsterInterval = new PropertyVO();
}
