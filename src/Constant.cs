/// <summary>
/// Tuning values. Rates are fractions (0.05 = 5%); forging_N is read by reflection
/// (EquipUtils.GetEquipNeedStuff).
/// </summary>
public static class Constant
{
    // Prefabs
    public const string EquipImage = "UI/Image/EquipImage";
    public const string PetImageFrame = "UI/Image/PetImageFrame";

    // Player
    public const int playerMaxLevel = 10000;
    public const int playerBaseFixedAttack = 10;
    public const float playerFixedMaxHp = 100;
    public const float playerMultiplyAttack = 1;
    public const float playerBaseCriticalChance = 0.05f;
    /// <summary>Extra damage of a critical hit: 0.5 makes it 1.5 times.</summary>
    public const float playerBaseCriticalDamage = 0.5f;
    public const float playerBaseMaxMp = 100;
    /// <summary>MP per second; HP regeneration also runs only while this is not 0 (Body).</summary>
    public const float playerBaseCureMP = 1;
    public const float playerBaseSuckMP = 0;
    public const float playerBaseCureHP = 0;
    public const float playerBaseSuckHP = 0;
    /// <summary>Hits a ball takes before it goes (BaseBall's default life).</summary>
    public const float playerBaseBallLife = 3;
    public const float playerBaseBounciness = 1;
    /// <summary>Seconds between attacks.</summary>
    public const float playerBaseAttackSpeed = 1;
    public const int playerBaseExp = 100;
    public const float playerGrowthExp = 0.02f;
    public const int autoBattleLevel = 10;

    // Cards and skills
    public const float cardChangeCount = 1;
    public const float cardShowCount = 3;
    /// <summary>Added to 1 as the card gold factor, so 0 is full price.</summary>
    public const float cardDiscountGold = 0;
    public const int showSkillLevel = 1;
    public const float skillInheritAmount = 1;

    // Pets
    public const float petBaseHp = 100;
    public const int petBaseFixedAttack = 0;
    /// <summary>Pets gain exp times (1 + gainExp).</summary>
    public const float petBaseGainExp = 0;
    public const float petInheritAmount = 1;
    public const int synthesisPetCount = 3;
    public const float monsterDropChance_Pet = 0.01f;
    public const float monsterDropChance_Pet1 = 0.001f;
    public const float monsterDropChance_Pet2 = 0.0001f;
    public const float bossDropChance_Pet = 0.1f;
    public const float bossDropChance_Pet1 = 0.01f;
    public const float bossDropChance_Pet2 = 0.001f;
    public const int petDecompose1 = 1;
    public const int petDecompose2 = 3;
    public const int petDecompose3 = 10;
    public const int petDecompose4 = 30;
    public const int petDecompose5 = 100;

    // Equipment: base * (1 + growth) ^ level
    public const int equipAttackBase = 10;
    public const float equipAttackGrowth = 0.02f;
    public const int equipHPBase = 50;
    public const float equipHPGrowth = 0.02f;
    public const int equipCureHPBase = 5;
    public const float equipCureHPGrowth = 0.02f;
    public const float equipHPRangeMin = 0.02f;
    public const float equipHPRangeMax = 0.1f;
    public const int equipAttributeCount_1 = 1;
    public const int equipAttributeCount_2 = 2;
    public const int equipAttributeCount_3 = 3;
    public const int equipAttributeCount_4 = 4;
    public const int equipAttributeCount_5 = 5;
    public const int equipAttributeCount_6 = 6;
    public const int decompose_1 = 1;
    public const int decompose_2 = 2;
    public const int decompose_3 = 5;
    public const int decompose_4 = 10;
    public const int decompose_5 = 30;
    public const int decompose_6 = 100;
    public const int forging_1 = 5;
    public const int forging_2 = 10;
    public const int forging_3 = 30;
    public const int forging_4 = 100;
    public const int forging_5 = 300;
    public const int forging_6 = 1000;

    // Test switches: normal play is 1, 1, false, false.
    public const int testPlayerAttack = 1;
    public const int testGainExp = 1;
    public static bool testPlayerHP = false;
    public static bool noMonster = false;
}
