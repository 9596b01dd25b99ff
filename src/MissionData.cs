/*
 * Holds the monster and spawn tuning for one difficulty at one stage level. MissionData reads its
 * difficulty through a shared DifficultyData. Update(level) recomputes the difficulty multipliers,
 * then applies a per-difficulty block of base stats, growth rates, spawn pacing and
 * special-monster rates. The elite, boss and farm subclasses call the base Update first and then
 * overwrite some pacing and rate fields, so their values win. MissionSkillData separately builds a
 * semicolon-joined string of distinct skill codes picked at random.
 */
using System;
using System.Collections.Generic;
using System.Numerics;

/// <summary>
/// Mission data
/// </summary>
public class MissionData
{
    /// <summary>
    /// level
    /// </summary>
    public int level = 0;

    /// <summary>
    /// Monster exp growth
    /// </summary>
    public float monsterGrowthExp = 0.001f;

    /// <summary>
    /// Monster hp growth
    /// </summary>
    public float monsterGrowthHp;

    /// <summary>
    /// Monster attack growth
    /// </summary>
    public float monsterGrowthAttack;

    /// <summary>
    /// Monster base exp
    /// </summary>
    public BigInteger monsterBaseExp = 1;

    /// <summary>
    /// Monster base hp
    /// </summary>
    public BigInteger monsterBaseHp = 50;

    /// <summary>
    /// Monster base attack
    /// </summary>
    public BigInteger monsterBaseAttack = 50;

    /// <summary>
    /// Boss extra hp
    /// </summary>
    public int bossExtraHp = 1;

    /// <summary>
    /// Boss extra exp
    /// </summary>
    public int bossExtraExp = 100;

    /// <summary>
    /// Elite extra exp
    /// </summary>
    public int eliteExtraExp = 10;

    /// <summary>
    /// Monster base hp growth
    /// </summary>
    public float monsterBaseGrowthHp = 0.02f;

    /// <summary>
    /// Monster base attack growth
    /// </summary>
    public float monsterBaseGrowthAttack = 0.01f;

    /// <summary>
    /// Monster add time
    /// </summary>
    public float monsterAddTime = 0.1f;

    /// <summary>
    /// Monster add count
    /// </summary>
    public int monsterAddCount = 2;

    /// <summary>
    /// Target progress
    /// </summary>
    public int targetProgress = 180;

    /// <summary>
    /// Skill Rate
    /// </summary>
    public float attackerRate = 0.05f;

    /// <summary>
    /// Elite rate
    /// </summary>
    public float eliteRate = 0.01f;

    /// <summary>
    /// Rate rate
    /// </summary>
    public float rateRate = 0.1f;

    /// <summary>
    /// Difficulty hp
    /// </summary>
    public float difficultyHP = 1f;

    /// <summary>
    /// Difficulty attack
    /// </summary>
    public float difficultyAttack = 1f;

    /// <summary>
    /// Monster skill
    /// </summary>
    public string monsterSkill = "";

    /// <summary>
    /// Difficulty
    /// </summary>
    public int difficulty
    {
        get
        {
            // This is read through the shared DifficultyData each time, so it follows that
            // object's current difficulty rather than a copy.
            return data.difficulty;
        }
    }

    /// <summary>
    /// Data
    /// </summary>
    public DifficultyData data;

    /// <summary>
    /// constructer
    /// </summary>
    /// <param name="data"></param>
    public MissionData(DifficultyData data)
    {
        // DifficultyData.Get passes the same instance to all four mission objects it builds.
        this.data = data;
    }

    /// <summary>
    /// Update
    /// </summary>
    /// <param name="level"></param>
    public virtual void Update(int level)
    {
        // Both multipliers are recomputed from the level on every call. Only difficulty 9 replaces
        // them afterward.
        difficultyHP = TweenMath.Linear(level, 0.1f, 1, 50);
        difficultyAttack = TweenMath.Linear(level, 0.1f, 1, 50);
        this.level = level;
        // Fields that the matching case does not assign keep what the initializer or an earlier
        // call left, so state carries over between calls. After a difficulty 1 call at level 3, a
        // call at level 30 still has monsterAddTime 0.2, monsterAddCount 1 and zero rates. A
        // difficulty with no case changes only the multipliers and level.
        switch (difficulty)
        {
            case 1:
                // Levels under 5 use the slowest pacing and set eliteRate, rateRate and
                // attackerRate to zero. Levels 5 to 14 set all three to 0.01.
                if (level < 5)
                {
                    monsterAddTime = 0.2f;
                    monsterAddCount = 1;
                    targetProgress = 70;
                    eliteRate = 0f;
                    rateRate = 0f;
                    attackerRate = 0f;
                }
                else if (level < 15)
                {
                    monsterAddTime = 0.1f;
                    monsterAddCount = 1;
                    targetProgress = 90;
                    eliteRate = 0.01f;
                    rateRate = 0.01f;
                    attackerRate = 0.01f;
                }
                else if (level < 25)
                {
                    // Levels 15 to 24 change only targetProgress. Pacing and rates remain from the
                    // previous call, or from the initializers if none ran.
                    targetProgress = 120;
                }
                // level / 500 is integer division, so growth steps up only every 500 levels. Level
                // 1200 gives 2, making hp growth 0.02 + 0.002 = 0.022 and attack growth 0.01 +
                // 0.0005 = 0.0105. Difficulty 1 keeps the initial base hp and attack of 50.
                monsterGrowthHp = monsterBaseGrowthHp + (level / 500) * 0.001f;
                monsterGrowthAttack = monsterBaseGrowthAttack + (level / 500) * 0.00025f;
                break;
            case 2:
                // Difficulties 2 to 9 replace base hp and attack with fixed values parsed from
                // decimal strings. The step divisor shrinks with difficulty, from 400 at 2 down to
                // 20 from 7 on, so growth rises in more frequent steps.
                monsterBaseHp = BigInteger.Parse("100000");
                monsterBaseAttack = BigInteger.Parse("10000");
                // At difficulty 2 and level 1000, 1000 / 400 = 2 steps, so hp growth becomes
                // 0.022.
                monsterGrowthHp = monsterBaseGrowthHp + (level / 400) * 0.001f;
                monsterGrowthAttack = monsterBaseGrowthAttack + (level / 400) * 0.00025f;
                break;
            case 3:
                monsterBaseHp = BigInteger.Parse("1000000");
                monsterBaseAttack = BigInteger.Parse("10000");
                monsterGrowthHp = monsterBaseGrowthHp + (level / 300) * 0.001f;
                monsterGrowthAttack = monsterBaseGrowthAttack + (level / 300) * 0.00025f;
                break;
            case 4:
                monsterBaseHp = BigInteger.Parse("10000000");
                monsterBaseAttack = BigInteger.Parse("100000");
                monsterGrowthHp = monsterBaseGrowthHp + (level / 100) * 0.001f;
                monsterGrowthAttack = monsterBaseGrowthAttack + (level / 100) * 0.00025f;
                break;
            case 5:
                monsterBaseHp = BigInteger.Parse("100000000");
                monsterBaseAttack = BigInteger.Parse("1000000");
                monsterGrowthHp = monsterBaseGrowthHp + (level / 60) * 0.001f;
                monsterGrowthAttack = monsterBaseGrowthAttack + (level / 60) * 0.00025f;
                // From difficulty 5 on, each case also sets targetProgress and the three special
                // rates. Difficulties 2 to 4 leave them at their current values, which start at
                // targetProgress 180 and rates of 0.05, 0.01 and 0.1.
                targetProgress = 200;
                attackerRate = 0.055f;
                eliteRate = 0.015f;
                rateRate = 0.15f;
                break;
            case 6:
                monsterBaseHp = BigInteger.Parse("500000000");
                monsterBaseAttack = BigInteger.Parse("5000000");
                monsterGrowthHp = monsterBaseGrowthHp + (level / 60) * 0.001f;
                monsterGrowthAttack = monsterBaseGrowthAttack + (level / 60) * 0.00025f;
                targetProgress = 200;
                attackerRate = 0.055f;
                eliteRate = 0.015f;
                rateRate = 0.15f;
                break;
            case 7:
                monsterBaseHp = BigInteger.Parse("1000000000");
                monsterBaseAttack = BigInteger.Parse("10000000");
                monsterGrowthHp = monsterBaseGrowthHp + (level / 20) * 0.001f;
                monsterGrowthAttack = monsterBaseGrowthAttack + (level / 20) * 0.00025f;
                targetProgress = 210;
                attackerRate = 0.058f;
                eliteRate = 0.018f;
                rateRate = 0.18f;
                // bossExtraHp is raised only here and in cases 8 and 9, to 5, 10 and 20. Lower
                // difficulties keep the initial 1.
                bossExtraHp = 5;
                break;
            case 8:
                monsterBaseHp = BigInteger.Parse("10000000000");
                monsterBaseAttack = BigInteger.Parse("20000000");
                monsterGrowthHp = monsterBaseGrowthHp + (level / 20) * 0.001f;
                monsterGrowthAttack = monsterBaseGrowthAttack + (level / 20) * 0.00025f;
                targetProgress = 230;
                attackerRate = 0.058f;
                eliteRate = 0.018f;
                rateRate = 0.18f;
                bossExtraHp = 10;
                break;
            case 9:
                // Difficulty 9 fixes both multipliers at 1, discarding the level-based values
                // computed at the top of Update.
                difficultyHP = 1f;
                difficultyAttack = 1f;
                monsterBaseHp = BigInteger.Parse("100000000000");
                monsterBaseAttack = BigInteger.Parse("30000000");
                monsterGrowthHp = monsterBaseGrowthHp + (level / 20) * 0.001f;
                monsterGrowthAttack = monsterBaseGrowthAttack + (level / 20) * 0.00025f;
                targetProgress = 260;
                attackerRate = 0.06f;
                eliteRate = 0.02f;
                rateRate = 0.2f;
                bossExtraHp = 20;
                break;
        }
    }
}

/// <summary>
/// Mission elite data
/// </summary>
public class MissionEliteData : MissionData
{
    /// <summary>
    /// Constructer
    /// </summary>
    /// <param name="data"></param>
    public MissionEliteData(DifficultyData data) : base(data)
    {
    }

    /// <summary>
    /// Update
    /// </summary>
    /// <param name="level"></param>
    public override void Update(int level)
    {
        // The base runs first so these assignments override its per-difficulty pacing and rates.
        // Elite missions therefore use the same pacing and rates at every difficulty and level,
        // while base stats and growth still come from the base switch.
        base.Update(level);
        attackerRate = 0.1f;
        eliteRate = 0.06f;
        rateRate = 0.4f;
        targetProgress = 350;

        monsterAddTime = 0.08f;
        monsterAddCount = 2;
    }
}

/// <summary>
/// Mission boss data
/// </summary>
public class MissionBossData : MissionData
{
    /// <summary>
    /// Constructer
    /// </summary>
    /// <param name="data"></param>
    public MissionBossData(DifficultyData data) : base(data)
    {
    }

    /// <summary>
    /// Update
    /// </summary>
    /// <param name="level"></param>
    public override void Update(int level)
    {
        base.Update(level);
        // Only targetProgress and pacing are overridden here. The attacker, elite and rate values
        // stay as the base switch left them.
        targetProgress = 0;
        monsterAddTime = 1f;
        monsterAddCount = 1;
    }
}

/// <summary>
/// Mission farm data
/// </summary>
public class MissionFarmData : MissionData
{
    /// <summary>
    /// Constructer
    /// </summary>
    /// <param name="data"></param>
    public MissionFarmData(DifficultyData data) : base(data)
    {
    }

    /// <summary>
    /// Update
    /// </summary>
    /// <param name="level"></param>
    public override void Update(int level)
    {
        // These are the same rate and pacing overrides as the elite data, but targetProgress keeps
        // the base value and monsterSkill is emptied on every update.
        base.Update(level);
        attackerRate = 0.1f;
        eliteRate = 0.06f;
        rateRate = 0.4f;

        monsterAddTime = 0.08f;
        monsterAddCount = 2;
        monsterSkill = "";
    }
}

/// <summary>
/// Mission skill data
/// </summary>
public class MissionSkillData
{
    /// <summary>
    /// Skill list
    /// </summary>
    public static readonly List<string> skillList = new List<string>()
        {
            "F100000","F100001","F100002","F100003","F100004","F100005",
            "F100006","F100007","F100008","F100009","F100010","F100011",
            "F100012","F100013","F100014","F100015","F100016","F100017",
            "F100018","F100019","F100020","F100021","F100022","F100023",
            "F100024","F100025","F100026","F100027","F100028","F100029",
        };

    /// <summary>
    /// Get mission code
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string GetMissionCode(int value)
    {
        // The copy lets picks be removed without changing the shared static list.
        List<string> bbList = new List<string>();
        List<string> list = new List<string>();
        foreach (string item in skillList)
        {
            bbList.Add(item);
        }
        list = new List<string>();
        string code = "";
        // A zero or negative value returns the empty code.
        if (value > 0)
        {
            for (int i = 0; i < value; i++)
            {
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so every
                // remaining entry can be picked. Removing the pick keeps the codes distinct, which
                // means value must not exceed the list's 30 entries.
                string v = bbList[UnityEngine.Random.Range(0, bbList.Count)];
                list.Add(v);
                bbList.Remove(v);
                code += (v + ";");
            }
            // This drops the trailing separator, so two picks give a string such as
            // "F100003;F100017".
            code = code.Substring(0, code.Length - 1);
        }
        return code;
    }
}
