public class DropData
{
    /// <summary>
    /// Immortal monster drop equip chance
    /// </summary>
    public float monsterDropChance_Equip = 0.005f;

    /// <summary>
    /// Immortal monster drop equip chance
    /// </summary>
    public float monsterDropChance_Equip2 = 0.04f;

    /// <summary>
    /// Immortal monster drop equip chance
    /// </summary>
    public float monsterDropChance_Equip3 = 0.02f;

    /// <summary>
    /// Immortal monster drop equip chance
    /// </summary>
    public float monsterDropChance_Equip4 = 0.005f;

    /// <summary>
    /// Immortal monster drop equip chance
    /// </summary>
    public float monsterDropChance_Equip5 = 0.0001f;

    /// <summary>
    /// Immortal monster drop equip chance
    /// </summary>
    public float monsterDropChance_Equip6 = 0.00001f;

    /// <summary>
    /// Boss drop chance
    /// </summary>
    public float bossDropChance_Equip = 1f;

    /// <summary>
    /// Boss drop chance
    /// </summary>
    public float bossDropChance_Equip2 = 0.1f;

    /// <summary>
    /// Boss drop chance
    /// </summary>
    public float bossDropChance_Equip3 = 0.05f;

    /// <summary>
    /// Boss drop chance
    /// </summary>
    public float bossDropChance_Equip4 = 0.01f;

    /// <summary>
    /// Boss drop chance
    /// </summary>
    public float bossDropChance_Equip5 = 0.001f;

    /// <summary>
    /// Boss drop chance
    /// </summary>
    public float bossDropChance_Equip6 = 0.0001f;

    /// <summary>
    /// Max level
    /// </summary>
    int maxLevel = DifficultyData.maxLevel;

    /// <summary>
    /// Update
    /// </summary>
    /// <param name="level"></param>
    public DropData(int level)
    {
        // The chance is interpolated linearly from the first value, rising by the second across
        // maxLevel steps. For example, level 9 gives 0.05 + 0.7 = 0.75. The level-1 tier fields
        // keep their field defaults.
        monsterDropChance_Equip2 = TweenMath.Linear(level, 0.05f, 0.7f, maxLevel);
        monsterDropChance_Equip3 = TweenMath.Linear(level, 0.02f, 0.4f, maxLevel);
        monsterDropChance_Equip4 = TweenMath.Linear(level, 0.001f, 0.1f, maxLevel);
        monsterDropChance_Equip5 = TweenMath.Linear(level, 0.00001f, 0.01f, maxLevel);
        monsterDropChance_Equip6 = TweenMath.Linear(level, 0.000001f, 0.005f, maxLevel);

        bossDropChance_Equip2 = TweenMath.Linear(level, 0.1f, 0.9f, maxLevel);
        bossDropChance_Equip3 = TweenMath.Linear(level, 0.05f, 0.7f, maxLevel);
        bossDropChance_Equip4 = TweenMath.Linear(level, 0.001f, 0.5f, maxLevel);
        bossDropChance_Equip5 = TweenMath.Linear(level, 0.0001f, 0.05f, maxLevel);
        bossDropChance_Equip6 = TweenMath.Linear(level, 0.00001f, 0.005f, maxLevel);
    }
}
