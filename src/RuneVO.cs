/*
 * Generates runes as encoded strings and rebuilds Rune objects from them. CreateRuneCode chooses
 * fixed and random attribute ids for the part and writes them as "name,value;" entries with random
 * values. It then appends talent and skill entries, joining the header and sections with '&'.
 * CreateRune(string) splits that code, reads id, part and grade from the header and loads the
 * talent section into the rune's skill levels; CreateRune(grade, parts) chains the two. The
 * explain methods build display text, and GetRuneColor maps grade to a color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using UnityEngine;
using LanlaVan.Utils;

public class Rune : Device
{
    /// <summary>
    /// Part values that CreateRuneCode has attribute lists for.
    /// </summary>
    public const int PARTS1 = 1;
    public const int PARTS2 = 2;
    public const int PARTS3 = 3;

    /// <summary>
    /// Parsed from the second header field by RuneUtils.CreateRune.
    /// </summary>
    public int parts;
    /// <summary>
    /// These three methods only pass this rune to RuneUtils, which builds the text.
    /// </summary>
    public string InevitableExplain()
    {
        return RuneUtils.GetInevitableExplain(this);
    }

    public string RandomExplain()
    {
        return RuneUtils.GetRandomExplain(this);
    }

    public string DifferenceExplain(Rune r)
    {
        return RuneUtils.GetDifferenceExplain(this, r);
    }

    /// <summary>
    /// Skill id named by GetInevitableExplain; left empty, that text is empty too.
    /// </summary>
    public string attribute = "";
}
public class RuneUtils
{

    #region 属性常量定义
    private const int fire = 1;
    private const int ice = 2;
    private const int thunder = 3;

    /// <summary>
    /// Attribute ids: the group lists and the switch in AddAttributesHandle refer to these numbers,
    /// so each must stay distinct.
    /// </summary>
    private const int attack = 0;
    private const int maxMP = 1;
    private const int cureMP = 2;
    private const int ballLife = 3;
    private const int criticalChance = 4;
    private const int criticalDamage = 5;
    private const int attackSpeed = 6;
    private const int gainGold = 7;
    private const int gainExp = 8;
    private const int gainEquip = 9;
    private const int attackRate = 10;
    private const int attackRatePet = 11;
    private const int attackSpeedPet = 12;
    private const int ballLifePet = 13;
    private const int criticalChancePet = 14;
    private const int criticalDamagePet = 15;
    private const int reducesCooldown = 16;
    private const int reducesMPConsume = 17;
    private const int maxHP = 18;
    #endregion

    #region 属性组定义
    /// <summary>
    /// 基础属性
    /// </summary>
    private static List<int> primaryAttributes = new List<int>()
    {
        ballLife,
        criticalChance,
        criticalDamage,
        attackSpeed,
        attackRate
    };

    /// <summary>
    /// 宠物属性
    /// </summary>
    private static List<int> petsAttributes = new List<int>()
    {
        attackRatePet,
        attackSpeedPet,
        ballLifePet,
        criticalChancePet,
        criticalDamagePet,
    };

    /// <summary>
    /// 次要属性
    /// </summary>
    private static List<int> secondaryAttributes = new List<int>()
    {
        maxMP,
        cureMP,
        reducesCooldown,
        reducesMPConsume,
    };

    /// <summary>
    /// 冒险属性
    /// </summary>
    private static List<int> adventureAttributes = new List<int>()
    {
        gainGold,
        gainExp,
        gainEquip,
    };

    /// <summary>
    /// 部位1的固定词条
    /// </summary>
    private static List<int> parts1InevitableAttributes = new List<int>()
    {
        attackRate,
        ballLife
    };

    /// <summary>
    /// 部位2的固定词条
    /// </summary>
    private static List<int> parts2InevitableAttributes = new List<int>()
    {
        maxMP,
        maxHP
    };

    /// <summary>
    /// 部位3的固定词条
    /// </summary>
    private static List<int> parts3InevitableAttributes = new List<int>()
    {
        gainGold,
        gainExp,
        gainEquip
    };

    /// <summary>
    /// 部位1的随机词条
    /// </summary>
    private static List<int> parts1RandomAttributes = new List<int>()
    {
        criticalChance,
        criticalDamage,
        attackSpeed,
        attackRate,
        attackRatePet,
        attackSpeedPet,
        ballLifePet,
        criticalChancePet,
        criticalDamagePet,
        reducesMPConsume
    };



    /// <summary>
    /// 部位2的随机词条
    /// </summary>
    private static List<int> parts2RandomAttributes = new List<int>()
    {
        ballLife,
        criticalChance,
        criticalDamage,
        attackSpeed,
        attackRate,
        attackRatePet,
        attackSpeedPet,
        ballLifePet,
        criticalChancePet,
        criticalDamagePet,
        reducesCooldown,
    };

    /// <summary>
    /// 部位3的随机词条
    /// </summary>
    private static List<int> parts3RandomAttributes = new List<int>()
    {
        ballLife,
        criticalChance,
        criticalDamage,
        attackSpeed,
        attackRate,
        attackRatePet,
        attackSpeedPet,
        ballLifePet,
        criticalChancePet,
        criticalDamagePet,
        reducesCooldown,
    };

    private static string[] effectBallSkill = { "", "3011", "3012", "3013" };

    /// <summary>
    /// Skill ids that AddSkillHandle draws from for grades above 1.
    /// </summary>
    private static List<string> skillList = new List<string>()
        {
            "3100"
        };
    #endregion

    /// <summary>
    /// Grades 1 and 2 use built-in colors and 3–5 use hex RGBA strings; any other grade, including
    /// 0, falls back to white.
    /// </summary>
    public static Color GetRuneColor(int grade)
    {
        switch (grade)
        {
            case 1: return Color.white;
            case 2: return Color.green;
            case 3: return ColorUtils.HexToColor("97BFFFFF");
            case 4: return ColorUtils.HexToColor("E37CFFFF");
            case 5: return ColorUtils.HexToColor("FF5D00FF");
            default:return Color.white;
        }
    }

    /// <summary>
    /// Builds "Equip_&lt;guid&gt;,parts,grade,&amp;attributes&amp;talents&amp;skill"; the header's
    /// trailing comma leaves an empty fourth field once it is split.
    /// </summary>
    public static string CreateRuneCode(int grade, int parts)
    {
        string str = "";

        str += "Equip_" + NumberUtils.GetGuid() + ",";

        str += parts + ",";

        str += grade + ",";

        str += "&";

        List<int> indexList = new List<int>();

        List<int> needList = new List<int>();

        int amount = 0;

        // Union with an empty list copies the static list, so the removals and additions in
        // AddAttributesHandle never touch the shared definitions; a part outside 1–3 leaves both
        // copies empty.
        if (parts == 1)
        {
            indexList = indexList.Union(parts1RandomAttributes).ToList();
            needList = needList.Union(parts1InevitableAttributes).ToList();
        }
        else if (parts == 2)
        {
            indexList = indexList.Union(parts2RandomAttributes).ToList();
            needList = needList.Union(parts2InevitableAttributes).ToList();
        }
        else if (parts == 3)
        {
            indexList = indexList.Union(parts3RandomAttributes).ToList();
            needList = needList.Union(parts3InevitableAttributes).ToList();
        }

        // The rune gets the fixed ids plus amount − 1 random ones: grade 4 gives 5, so four random
        // ids join part 1's two fixed ones; grades outside 1–5 keep 0 and add none.
        switch (grade)
        {
            case 1: amount = 1; break;
            case 2: amount = 2; break;
            case 3: amount = 3; break;
            case 4: amount = 5; break;
            case 5: amount = 7; break;
        }

        str += AddAttributesHandle(indexList, needList, amount);

        str += "&";

         str += AddPromoteSkillHandle(grade);

        str += "&";

        // Empty for grade 1; otherwise one "id,level" pair with no trailing ';'.
        str += AddSkillHandle(parts, grade);

        return str;
    }

    /// <summary>
    /// Moves count − 1 random ids from listValue into plistValue, then writes one entry per id in
    /// plistValue, fixed ids first; both lists are modified, so callers pass copies.
    /// </summary>
    private static string AddAttributesHandle(List<int> listValue, List<int> plistValue, int count)
    {
        string str = "";

        // Each pick is removed from listValue, so no random id repeats, yet it can match a fixed
        // id, as attackRate does for part 1, and that name is then written twice. listValue needs
        // at least count − 1 ids: part 1 has 10 and grade 5 draws 6.
        for (int i = 1; i < count; i++)
        {
            int random = UnityEngine.Random.Range(0, listValue.Count);

            plistValue.Add(listValue[random]);

            listValue.RemoveAt(random);
        }

        int value = 0;

        foreach (var key in plistValue)
        {
            switch (key)
            {
                case attack:

                    break;
                case maxMP:
                    // Two draws: a base of 50–299, then a value from the base up to just below 1.3
                    // × base, so a base of 100 gives 100–129.
                    value = UnityEngine.Random.Range(50, 300);
                    str += "maxMP," + UnityEngine.Random.Range(value, (int)(value * 1.3f)) + ";";
                    break;
                case maxHP:
                    // attackRate is 10 here, so the base is 10–29; a base of 20 gives Range(20,
                    // 26), that is 20–25.
                    value = UnityEngine.Random.Range(attackRate, 30);
                    str += "maxHP," + UnityEngine.Random.Range(value, (int)(value * 1.3f)) + ";";
                    break;
                case cureMP:
                    // The base is 1–9; for a small base such as 3, (int)3.9 is 3, so min equals
                    // max and Unity returns the base itself.
                    value = UnityEngine.Random.Range(1, attackRate);
                    str += "cureMP," + UnityEngine.Random.Range(value, (int)(value * 1.3f)) + ";";
                    break;
                case ballLife:
                    str += "ballLife," + UnityEngine.Random.Range(1, 4) + ";";
                    break;
                case criticalChance:
                    // Float Range includes both ends, so 0.01 or 0.13 can come out exactly;
                    // integer draws such as ballLife's 1–3 exclude the maximum.
                    str += "criticalChance," + UnityEngine.Random.Range(0.01f, 0.13f) + ";";
                    break;
                case criticalDamage:
                    str += "criticalDamage," + UnityEngine.Random.Range(0.2f, 1.0f) + ";";
                    break;
                case attackSpeed:
                    str += "attackSpeed," + UnityEngine.Random.Range(0.05f, 0.2f) + ";";
                    break;
                case gainGold:
                    str += "gainGold," + UnityEngine.Random.Range(0.01f, 0.1f) + ";";
                    break;
                case gainExp:
                    str += "gainExp," + UnityEngine.Random.Range(0.01f, 0.1f) + ";";
                    break;
                case gainEquip:
                    str += "gainEquip," + UnityEngine.Random.Range(0.01f, 0.1f) + ";";
                    break;
                case attackRate:
                    // The attackRate id is written under the name "attack" with a ",true" rate
                    // field, and attackRatePet under "attackPet", so the names in the code differ
                    // from the constant names.
                    str += "attack," + UnityEngine.Random.Range(0.05f, 0.2f) + ",true;";
                    break;
                case attackRatePet:
                    str += "attackPet," + UnityEngine.Random.Range(0.05f, 0.2f) + ",true;";
                    break;
                case attackSpeedPet:
                    str += "attackSpeedPet," + UnityEngine.Random.Range(0.05f, 0.2f) + ";";
                    break;
                case ballLifePet:
                    str += "ballLifePet," + UnityEngine.Random.Range(1, 5) + ";";
                    break;
                case criticalChancePet:
                    str += "criticalChancePet," + UnityEngine.Random.Range(0.05f, 0.1f) + ";";
                    break;
                case criticalDamagePet:
                    str += "criticalDamagePet," + UnityEngine.Random.Range(0.05f, 0.5f) + ";";
                    break;
                case reducesCooldown:
                    str += "reducesCooldown," + UnityEngine.Random.Range(0.03f, 0.1f) + ";";
                    break;
                case reducesMPConsume:
                    str += "reducesMPConsume," + UnityEngine.Random.Range(0.05f, 0.1f) + ";";
                    break;
            }
        }

        return str;
    }

    /// <summary>
    /// Grade 4 draws 1–3 talents and grade 5 draws 3–5; other grades write nothing. Each entry is
    /// "talentId,level;" with a level of 1–3.
    /// </summary>
    private static string AddPromoteSkillHandle(int grade)
    {
        string str = "";

        int amount = 0;

        switch (grade)
        {
            case 4:
                amount = UnityEngine.Random.Range(1, 4); 
                break;
            case 5:
                amount = UnityEngine.Random.Range(3, 6);
                break;
        }

        List<Talent> listJson = TalentManager.talentList;

        // The first amount values of this array index the talents, so it must hold at least amount
        // entries or the loop throws.
        int[] listValue = NumberUtils.GetIndexRandomNum(0, listJson.Count - 1);

        for (int i = 0; i < amount; i++)
        {
            Talent json = listJson[listValue[i]];

            str += json.id + "," + UnityEngine.Random.Range(1, 4) + ";";
        }

        return str;
    }

    /// <summary>
    /// Grades above 1 get one skill from skillList with a level of 1–5; parts does not change the
    /// result.
    /// </summary>
    private static string AddSkillHandle(int parts, int grade)
    {
        string str = "";

        if (grade > 1)
        {
            str += skillList[UnityEngine.Random.Range(0, skillList.Count)] + "," + UnityEngine.Random.Range(1, 6);
        }

        return str;
    }

    /// <summary>
    /// 随机创建符文,传入符文的品级,符文的部位
    /// </summary>
    public static Rune CreateRune(int grade, int parts)
    {
        return CreateRune(CreateRuneCode(grade, parts));
    }

    /// <summary>
    /// 根据编码创建符文
    /// </summary>
    public static Rune CreateRune(string code)
    {
        // Sections: [0] header, [1] attributes, [2] talent entries, [3] skill entry, as written by
        // CreateRuneCode.
        string[] codes = code.Split('&');

        // The header splits into id, part, grade and an empty trailing field; part and grade must
        // be integers or int.Parse throws.
        string[] idCodes = codes[0].Split(';')[0].Split(',');

        string[] addPropertyCodes = codes[1].Split(';');

        // Holds the "talentId,level;" pairs from AddPromoteSkillHandle; the final ';' leaves an
        // empty last element.
        string[] addSkillCodes = codes[2].Split(';');

        Rune rune = new Rune();

        rune.code = code;

        rune.id = idCodes[0];

        rune.parts = int.Parse(idCodes[1]);

        rune.grade = int.Parse(idCodes[2]);

        foreach (string str in addSkillCodes)
        {
            // Skips the empty piece after the final ';', and the lone empty piece when the section
            // is empty, as for grades 1–3.
            if (str != "")
            {
                string[] strs = str.Split(',');

                rune.SetSkillPropertyHandle(strs[0], int.Parse(strs[1]));
            }
        }

        return rune;
    }

    /// <summary>
    /// Linear ease in the t, b, c, d form: the value at time t of a change c from b over duration
    /// d; t = 5, b = 10, c = 20, d = 10 gives 20. d must be nonzero.
    /// </summary>
    private static float PropertyFloatLinear(float t, float b, float c, float d)
    {
        return c * t / d + b;
    }

    //基础属性
    public static string GetInevitableExplain(Rune r)
    {
        string str = "";

        // Only the skill name followed by a blank line; an empty attribute gives an empty string.
        if (r.attribute != "")
        {
            str += SkillManager.GetSkillName(r.attribute) + "\n\n";
        }

        return str;
    }

    //升级或强化后的属性增加情况
    public static string GetRandomExplain(Rune r)
    {
        string str = "";

        void SetP(string v, string e, bool d)
        {
        }

        SetP("attackRate", "攻击力", true);
        SetP("maxHP", "最大生命值",false);
        SetP("maxMP", "最大魔法值",false);
        SetP("cureHP", "生命回复",false);
        SetP("cureMP", "魔法回复",false);
        SetP("cureMP", "闪避",true);
        SetP("attackSpeed", "攻击速度", true);
        SetP("moveSpeed", "移动速度", true);
        SetP("ballLife", "弹球次数",false);
        SetP("bounciness", "弹性",false);

        SetP("criticalChance", "暴击率", true);
        SetP("criticalDamage", "暴击伤害", true);
        SetP("gainGold", "额外金币", true);
        SetP("gainExp", "额外经验", true);
        SetP("gainEquip", "额外装备", true);
        SetP("attackRatePet", "宠物攻击力", true);
        SetP("attackSpeedPet", "宠物攻击速度", true);
        SetP("ballLifePet", "宠物弹球次数",false);
        SetP("criticalChancePet", "宠物暴击率", true);
        SetP("criticalDamagePet", "宠物暴击伤害", true);

        // Starts the skill list on a new line, then adds one line per skill with the level and the
        // skill name each in its own color tag.
        str += "\n";

        // Levels stored by SetSkillPropertyHandle when CreateRune parsed the code.
        foreach (var item in r.skillPropertyDictionary)
        {
            str += string.Format("<color=#F8DC00>+{0}</color> <color=#5CD431>{1}</color>技能等级\n",
                item.Value,
                SkillManager.GetSkillName(item.Key));
        }

        return str;
    }

    public static string GetDifferenceExplain(Rune r1, Rune r2)
    {
        string SS(string s, string s1, bool r)
        {
            return "";
        }

        string str = "";
        str += SS("attack", "攻击力", false);
        str += SS("attackRate", "攻击力", true);
        str += SS("maxHP", "最大生命值", false);
        str += SS("maxMP", "最大魔法值", false);
        str += SS("cureHP", "生命回复", false);
        str += SS("cureMP", "魔法回复", false);
        str += SS("dodge", "闪避", true);
        str += SS("attackSpeed", "攻击速度", true);
        str += SS("moveSpeed", "移动速度", true);
        str += SS("ballLife", "弹球次数", false);
        str += SS("bounciness", "弹性", false);

        str += SS("criticalChance", "暴击率", true);
        str += SS("criticalDamage", "暴击伤害", true);
        str += SS("gainGold", "额外金币", true);
        str += SS("gainExp", "额外经验", true);
        str += SS("gainEquip", "额外装备", true);
        str += SS("attackRatePet", "宠物攻击力", true);
        str += SS("attackSpeedPet", "宠物攻击速度", true);
        str += SS("ballLifePet", "宠物弹球次数", false);
        str += SS("criticalChancePet", "宠物暴击率", true);
        str += SS("criticalDamagePet", "宠物暴击伤害", true);

        str += "\n";

        return str;
    }
}
