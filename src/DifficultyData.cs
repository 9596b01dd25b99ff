/// <summary>
/// 难度数据
/// </summary>
public class DifficultyData
{
    /// <summary>
    /// 等级
    /// </summary>
    public int difficulty;

    /// <summary>
    /// 魂乘数
    /// </summary>
    public int soul = 0;

    /// <summary>
    /// 经验乘数
    /// </summary>
    public int exp = 1;

    /// <summary>
    /// 因子系数
    /// </summary>
    public int factor = 0;

    /// <summary>
    /// 最大难度数
    /// </summary>
    public static int maxLevel = 9;

    /// <summary>
    /// 掉落数据
    /// </summary>
    public DropData dropData;

    /// <summary>
    /// 文本数据
    /// </summary>
    public DifficultyTextData difficultyTextData;

    /// <summary>
    /// 普通关卡数据
    /// </summary>
    public MissionData missionData;

    /// <summary>
    /// 精英关卡数据
    /// </summary>
    public MissionEliteData missionEliteData;

    /// <summary>
    /// BOSS关卡数据
    /// </summary>
    public MissionBossData missionBossData;

    /// <summary>
    /// 无限挑战关卡数据
    /// </summary>
    public MissionFarmData missionFarmData;

    /// <summary>
    /// 获取难度数据
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static DifficultyData Get(int value)
    {
        // Each call builds a new instance and nothing is cached, so repeated calls create new
        // text, drop and mission objects.
        DifficultyData data = new DifficultyData();
        data.difficulty = value;
        // Only the upper end is clamped. 12 becomes 9, while 0 or a negative value passes through
        // and matches no case.
        if (data.difficulty > maxLevel)
        {
            data.difficulty = maxLevel;
        }
        // Difficulty 1 and any value without a case keep these neutral multipliers, soul 0 and exp
        // 1. factor stays 0 from its initializer.
        data.soul = 0;
        data.exp = 1;
        switch (data.difficulty)
        {
            case 2:
                data.soul = 10;
                data.exp = 5;
                break;
            case 3:
                data.soul = 50;
                data.exp = 25;
                break;
            case 4:
                data.soul = 100;
                data.exp = 100;
                break;
            case 5:
                data.soul = 200;
                data.exp = 1000;
                break;
            // factor is set only from difficulty 6 upward: 1 for 6 and 7, 2 for 8 and 3 for 9.
            case 6:
                data.soul = 400;
                data.exp = 10000;
                data.factor = 1;
                break;
            case 7:
                data.soul = 600;
                data.exp = 100000;
                data.factor = 1;
                break;
            case 8:
                data.soul = 800;
                data.exp = 1000000;
                data.factor = 2;
                break;
            case 9:
                data.soul = 1000;
                data.exp = 5000000;
                data.factor = 3;
                break;
            default:
                break;
        }
        // The text, drop and mission data all see the clamped difficulty.
        data.difficultyTextData = new DifficultyTextData(data);
        data.dropData = new DropData(data.difficulty);
        // Each mission object keeps a reference to this instance and reads its difficulty on every
        // Update. Their level-dependent fields keep their initial values until UpdateLevel runs.
        data.missionData = new MissionData(data);
        data.missionEliteData = new MissionEliteData(data);
        data.missionBossData = new MissionBossData(data);
        data.missionFarmData = new MissionFarmData(data);
        return data;
    }

    /// <summary>
    /// Update level
    /// </summary>
    /// <param name="level"></param>
    public void UpdateLevel(int level)
    {
        // Each of the four mission objects gets the same level, and each writes only its own
        // fields, so the call order does not change the results. An instance built with the plain
        // constructor instead of Get has null mission fields.
        missionData.Update(level);
        missionEliteData.Update(level);
        missionBossData.Update(level);
        missionFarmData.Update(level);
    }
}

/// <summary>
/// 难度文本数据
/// </summary>
public class DifficultyTextData
{
    /// <summary>
    /// 介绍
    /// </summary>
    public string smText;

    /// <summary>
    /// 名称
    /// </summary>
    public string name;

    /// <summary>
    /// 难度文本数据
    /// </summary>
    /// <param name="data"></param>
    public DifficultyTextData(DifficultyData data)
    {
        // A difficulty outside 1 to 9 matches no case, which leaves name and smText null.
        switch (data.difficulty)
        {
            case 1:
                name = "简单";
                smText = "。。。。";
                break;
            case 2:
                name = "普通";
                smText = "软弱的怪物，一点也不吓人";
                break;
            case 3:
                name = "困难";
                smText = "普通的怪物，普通的拳头";
                break;
            case 4:
                name = "残酷";
                smText = "看起来可怕的怪物，只是看起来可怕";
                break;
            case 5:
                name = "噩梦";
                smText = "可怕的怪物，不只是看起来可怕";
                break;
            case 6:
                name = "传奇";
                smText = "非常可怕的怪物";
                break;
            case 7:
                name = "炼狱";
                smText = "非常非常可怕的怪物";
                break;
            case 8:
                name = "神话";
                smText = "非常非常非常可怕的怪物";
                break;
            case 9:
                name = "挑战";
                smText = "挑战模式，怪物成长很快";
                break;
            default:
                break;
        }
        // This runs after the switch so the extra lines follow the description. For difficulty 6
        // it appends the exp 10000 and soul 400 line, then a factor 1 line. Appending to a null
        // smText yields just the appended text.
        if(data.exp != 1)
        {
            smText += string.Format("\n额外{0}倍经验，额外{1}倍魂石", data.exp, data.soul);
        }
        if (data.factor != 0)
        {
            smText += string.Format("\n额外因子数量{0}", data.factor);
        }
    }
}
