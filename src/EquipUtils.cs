/*
 * Generates, rebuilds and describes equipment items. Creating an item rolls one fixed attribute
 * for its part, some random attributes, a set of talent attributes, talent-level bonuses and, at
 * grade 6, an extra skill. Each of these is packed into a semicolon-separated "name,value[,flag]"
 * string inside an EquipVO, which is stored as JSON. MakeEquip(EquipVO) turns that record back
 * into an Equip and checks selected stored values against the ranges GetEquiValue and
 * GetEquipBigInteger can roll, replacing any value outside them. The Explain methods read the
 * resulting property dictionaries to build rich-text tooltip lines, and the Stuff methods map
 * grades to forging and salvage materials.
 */
using System.Collections.Generic;
using LanlaVan;
using LanlaVan.Utils;
using UnityEngine;
using System.Numerics;
using System.Linq;

/// <summary>
/// Every member is static, and the only shared state is the attribute pools below. The generators
/// copy a pool before drawing from it, so a draw never shrinks the pool. Attribute ids are plain
/// ints matched by the switch statements in the encoder and in GetEquiValue; an id those switches
/// do not handle yields no text or a zero value. fire, ice and thunder hold the values 1 to 3, the
/// same as maxMP, cureMP and ballLife, so in an attribute list they would read as those attributes.
/// </summary>
public class EquipUtils
{
    //装备属性
    const int fire = 1, ice = 2, thunder = 3 ,attack = 0, maxMP = 1, cureMP = 2, ballLife = 3, criticalChance = 4, criticalDamage = 5, attackSpeed = 6,
        gainGold = 7, gainExp = 8, gainEquip = 9, attackRate = 10, reducesCooldown = 16, reducesMPConsume = 17, maxHPRate = 18, blockValue = 19, cureHP = 20, maxHP = 21,
        defense = 22, dodge = 23, physicalAttack = 24, fireAttack = 25, iceAttack =26, thunderAttack = 27, blockRate = 28,attackPet = 61, attackSpeedPet = 62,
        ballLifePet = 63,criticalChancePet = 64,criticalDamagePet = 65,blockValuePet = 66,maxHPPet = 67,defensePet = 68,dodgePet = 69,physicalAttackPet = 70,fireAttackPet = 71,iceAttackPet = 72,
        thunderAttackPet = 73;

    //装备的固定属性
    static List<int> parts1InevitableAttributes = new List<int>() { attack };
    /// <summary>
    /// Items of parts 1, 2 and 3 each start with exactly one fixed attribute before their random
    /// ones: attack for parts 1 (declared just above), defense for parts 2 and maxHP for parts 3.
    /// </summary>
    static List<int> parts2InevitableAttributes = new List<int>() { defense };
    /// <summary>
    /// This maxHP is id 21, which the encoder writes as a BigInteger entry tagged big, not the
    /// percentage id maxHPRate (18).
    /// </summary>
    static List<int> parts3InevitableAttributes = new List<int>() { maxHP };
    //装备的随机属性
    static List<int> parts1RandomAttributes = new List<int>()
    {
        cureMP, ballLife, criticalChance, criticalDamage, attackSpeed, reducesMPConsume, attackRate, maxHPRate,
        attackPet, attackSpeedPet, ballLifePet, criticalChancePet, criticalDamagePet,
        physicalAttack, fireAttack, iceAttack, thunderAttack, blockValue
    };
    /// <summary>
    /// Pool for parts 2 items, 15 ids. Draws take ids from a copy of this list and remove each one
    /// as it is chosen, so no id repeats within one item's random attributes. Any count above 16
    /// still adds at most 15.
    /// </summary>
    static List<int> parts2RandomAttributes = new List<int>()
    {
        cureMP, ballLife, criticalChance, criticalDamage, attackSpeed, attackRate, reducesCooldown, maxHPRate,
        defense, dodge, blockValuePet, maxHPPet, defensePet, dodgePet, blockRate
    };
    /// <summary>
    /// Pool for parts 3 items, 18 ids. gainExp and gainEquip appear only in this pool, so only
    /// parts 3 items can roll them.
    /// </summary>
    static List<int> parts3RandomAttributes = new List<int>()
    {
        cureMP, ballLife, criticalChance, criticalDamage, attackSpeed, attackRate, reducesCooldown, gainExp, gainEquip, maxHPRate,
        physicalAttack, fireAttack, iceAttack, thunderAttack, physicalAttackPet, fireAttackPet, iceAttackPet, thunderAttackPet
    };
    /// <summary>
    /// 获取装备图片路径
    /// </summary>
    /// <param name="grade"></param>
    /// <param name="parts"></param>
    /// <returns></returns>
    public static string GetEquipImageUrl(int grade, int parts)
    {
        // Builds a resource path from part and grade: grade 3 and parts 2 give
        // "Stage/Item/Rune/Parts2/3". No range check is made, so any pair of ints produces a path.
        return "Stage/Item/Rune/Parts" + parts + "/" + grade ;
    }
    /// <summary>
    /// 获取制作装备需求的材料
    /// </summary>
    /// <param name="grade"></param>
    /// <param name="parts"></param>
    /// <returns></returns>
    public static StuffData GetEquipNeedStuff(int grade, int parts)
    {
        StuffData stuffData = new StuffData();
        // Grade 0 needs no materials, so the fresh StuffData is returned with its default values.
        if (grade == 0)
        {
            return stuffData;
        }
        else
        {
            // Reads the public static Constant field named forging_ plus the grade, e.g. forging_4
            // for grade 4, and unboxes it as int. If no such field exists, GetField returns null
            // and this call throws; a field that does not hold an int fails the cast.
            stuffData.stuff4 = (int)typeof(Constant).GetField(string.Format("forging_{0}", grade), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).GetValue(null);

            // Grades 6 and above also need 10 of stuff3 on top of the stuff4 cost.
            if (grade >= 6)
            {
                stuffData.stuff3 = 10;
            }

        }
        return stuffData;
    }
    /// <summary>
    /// 获取分解装备得到的材料
    /// </summary>
    /// <param name="equip"></param>
    /// <returns></returns>
    public static StuffData GetEquipStuff(Equip equip)
    {
        StuffData stuffData = new StuffData();
        // Salvage yield by grade: grades 1 to 6 set stuff4 from the matching decompose constant.
        // Any other grade, 0 included, returns an empty StuffData.
        switch (equip.grade)
        {
            case 1:
                stuffData.stuff4 = Constant.decompose_1;
                break;
            case 2:
                stuffData.stuff4 = Constant.decompose_2;
                break;
            case 3:
                stuffData.stuff4 = Constant.decompose_3;
                break;
            case 4:
                stuffData.stuff4 = Constant.decompose_4;
                break;
            case 5:
                stuffData.stuff4 = Constant.decompose_5;
                break;
            case 6:
                // Grade 6 is the only grade whose salvage also returns stuff3, a single unit,
                // while GetEquipNeedStuff charges 10 of it to forge at grade 6 or above.
                stuffData.stuff3 = 1;
                stuffData.stuff4 = Constant.decompose_6;
                break;
        }
        return stuffData;
    }
    /// <summary>
    /// 获取装备颜色
    /// </summary>
    /// <param name="grade"></param>
    /// <returns></returns>
    public static Color GetEquipColor(int grade)
    {
        // Grades 1 and 2 use Unity's built-in white and green; grades 3 to 6 parse hex strings
        // through ColorUtils. Grade 6 and any unlisted grade, such as 0 or 7, share the same
        // color.
        switch (grade)
        {
            case 1:
                return Color.white;
            case 2:
                return Color.green;
            case 3:
                return ColorUtils.HexToColor("97BFFFFF");
            case 4:
                return ColorUtils.HexToColor("E37CFFFF");
            case 5:
                return ColorUtils.HexToColor("FF5D00FF");
            case 6:
                return ColorUtils.HexToColor("D40314FF");
            default:
                return ColorUtils.HexToColor("D40314FF");
        }
    }
    /// <summary>
    /// 获取装备的名字
    /// </summary>
    /// <param name="equip"></param>
    /// <returns></returns>
    public static string GetEquipName(Equip equip)
    {
        // Names exist for parts 1 to 5, but only parts 1 to 3 have attribute pools and grade-6
        // skill lists. Any other part gets an empty name, so the name MakeEquip builds is then
        // just the grade prefix.
        switch (equip.parts)
        {
            case 1:
                return "鸡爪";
            case 2:
                return "鸡毛";
            case 3:
                return "鸡冠";
            case 4:
                return "鸡翅";
            case 5:
                return "鸡喙";
        }
        return "";
    }
    /// <summary>
    /// 制作装备字符串
    /// </summary>
    /// <param name="grade">品级</param>
    /// <param name="parts">部位</param>
    /// <param name="level">等级</param>
    /// <returns></returns>
    public static string MakeEquip(int grade, int parts, int level)
    {
        // The attribute strings are rolled only here. The JSON returned below is the form callers
        // keep and later pass back to MakeEquip(string).
        EquipVO equipVO = new EquipVO();
        equipVO.id = "Equip_" + NumberUtils.GetGuid();
        equipVO.parts = parts;
        equipVO.grade = grade;
        equipVO.level = level;
        int count = 0;
        // The grade sets how many attributes the item carries, the fixed one included, using the
        // Constant counts. A grade outside 1 to 6 leaves count at 0, which still yields the single
        // fixed attribute.
        switch (grade)
        {
            case 1:
                count = Constant.equipAttributeCount_1;
                break;
            case 2:
                count = Constant.equipAttributeCount_2;
                break;
            case 3:
                count = Constant.equipAttributeCount_3;
                break;
            case 4:
                count = Constant.equipAttributeCount_4;
                break;
            case 5:
                count = Constant.equipAttributeCount_5;
                break;
            case 6:
                count = Constant.equipAttributeCount_6;
                break;
        }
        // Grade and level are passed down because attribute values grow with grade and, for the
        // BigInteger attributes, also with level.
        equipVO.attributes = EquipToAttributesHandle(count, grade, parts, level);
        // The count here is always 10, whatever the grade; only the values of the talent
        // attributes grow with grade.
        equipVO.talentAttributes = EquipToTalentHandle(10, grade, parts, level);//生成天赋属性
        // Talent-level bonuses start at grade 4; lower grades store an empty string here.
        equipVO.promoteSkill = EquipToSkillHandle(grade);
        // Only grade 6 items of parts 1 to 3 get a skill; every other item stores the empty
        // string, which MakeEquip(EquipVO) reads as having no skill.
        equipVO.equipSkill = AddSkillHandle(parts, grade);

        // JsonUtility serializes the EquipVO's serializable fields into the string that
        // MakeEquip(string) later reads back.
        return JsonUtility.ToJson(equipVO);
    }
    /// <summary>
    /// 生成属性加成
    /// </summary>
    /// <param name="count">属性数量</param>
    /// <param name="grade">品阶</param>
    /// <param name="parts">装备部位</param>
    /// <param name="level">等级</param>
    /// <returns></returns>
    static string EquipToAttributesHandle(int count, int grade, int parts, int level)
    {
        // attributes is the pool to draw from, and inevitable collects the result, starting with
        // the fixed attribute. Both lists stay empty for a part outside 1 to 3, so such an item
        // gets an empty attribute string.
        List<int> attributes = new List<int>();
        List<int> inevitable = new List<int>();

        if (parts == 1)//攻击部位属性列表
        {
            // A Union of a list with itself gives a new list without duplicates, so the RemoveAt
            // calls below change only this copy and never the static pool.
            attributes = parts1RandomAttributes.ToList().Union(parts1RandomAttributes).ToList();
            inevitable = parts1InevitableAttributes.ToList().Union(parts1InevitableAttributes).ToList();
        }
        else if (parts == 2)//防守部位属性列表
        {
            attributes = parts2RandomAttributes.ToList().Union(parts2RandomAttributes).ToList();
            inevitable = parts2InevitableAttributes.ToList().Union(parts2InevitableAttributes).ToList();
        }
        else if (parts == 3)//输出部位属性列表
        {
            attributes = parts3RandomAttributes.ToList().Union(parts3RandomAttributes).ToList();
            inevitable = parts3InevitableAttributes.ToList().Union(parts3InevitableAttributes).ToList();
        }
        //随机生成属性Id
        for (int i = 1; i < count; i++)
        {
            // The loop starts at 1 because the fixed attribute already fills one slot: count 4
            // gives three draws and four attributes in all. The int overload of Random.Range
            // excludes its upper bound, so the index is valid whenever the pool is not empty.
            int index = UnityEngine.Random.Range(0, attributes.Count);
            // Once the pool is empty, Range(0, 0) returns 0 and this guard skips the step, so a
            // large count just takes the whole pool.
            if (attributes.Count > 0)
            {
                inevitable.Add(attributes[index]);
                // Removing the chosen id means later draws pick without repetition.
                attributes.RemoveAt(index);
            }
        }

        // Passes the id list, fixed attribute first, to the overload that turns each id into text
        // with its value.
        return EquipToAttributesHandle(inevitable, grade, level);
    }
    /// <summary>
    /// 生成天赋加成
    /// </summary>
    /// <param name="count">属性数量</param>
    /// <param name="grade">品阶</param>
    /// <param name="parts">装备部位</param>
    /// <param name="level">装备等级</param>
    /// <returns></returns>
    static string EquipToTalentHandle(int count, int grade, int parts, int level)
    {
        // Pool choice is the same as for regular attributes, but no fixed attribute is added. A
        // part outside 1 to 3 leaves the pool empty and produces an empty talent string.
        List<int> attributes = new List<int>();
        if (parts == 1)//攻击部位属性列表
        {
            // This copy is separate from the one used for regular attributes, so a talent id can
            // repeat an attribute the item already carries.
            attributes = parts1RandomAttributes.ToList().Union(parts1RandomAttributes).ToList();
        }
        else if (parts == 2)//防守部位属性列表
        {
            attributes = parts2RandomAttributes.ToList().Union(parts2RandomAttributes).ToList();
        }
        else if (parts == 3)//输出部位属性列表
        {
            attributes = parts3RandomAttributes.ToList().Union(parts3RandomAttributes).ToList();
        }
        //随机生成属性Id
        List<int> list = new List<int>();
        // Same draw as EquipToAttributesHandle, with no fixed attribute. With count 10 there are
        // at most 9 talent attributes.
        for (int i = 1; i < count; i++)
        {
            int index = UnityEngine.Random.Range(0, attributes.Count);
            if (attributes.Count > 0)
            {
                list.Add(attributes[index]);
                attributes.RemoveAt(index);
            }
        }
        // Talent ids are encoded with the same rules and value ranges as regular attributes.
        return EquipToAttributesHandle(list, grade, level);
    }
    /// <summary>
    /// 自动添加属性
    /// </summary>
    /// <param name="list"></param>
    /// <param name="grade"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    static string EquipToAttributesHandle(List<int> list, int grade, int level)
    {
        // Entries take the form "name,value;" or "name,value,flag;". The flag big marks a
        // BigInteger value that EquiValueSetRolePropertyHandle checks against level bounds. In the
        // decoder's generic branch, any third field makes it pass true to SetRoleProperty.
        string str = "";
        foreach (int parameter in list)
        {
            switch (parameter)//伤害
            {
                case 0://精准伤害
                    // The fixed attack of parts 1 is a level-scaled BigInteger, so it is tagged
                    // big; GetEquipBigInteger also draws the random roll and the grade multiplier.
                    str += "attack," + GetEquipBigInteger(parameter, grade, level) + ",big;";
                    break;
                case 1://蓝
                    str += "maxMP," + GetEquiValue(parameter, grade, "random") + ";";
                    break;                 
                case 18://+血量百分比
                    // Percentage HP is written under the name maxHP with the flag true, so the
                    // decoder sends it to its generic branch and not to the BigInteger check that
                    // big triggers for id 21.
                    str += "maxHP," + GetEquiValue(parameter, grade, "random") + ",true;";
                    break;
                case 21://+血量
                    str += "maxHP," + GetEquipBigInteger(parameter, grade, level) + ",big;";
                    break;
                case 2://每秒回蓝
                    str += "cureMP," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 20://开局回血
                    // The starting heal takes a BigInteger amount but carries no big tag, so the
                    // decoder reads its digits with float.Parse in the generic branch.
                    str += "cureHP," + GetEquipBigInteger(parameter, grade, level) + ";";
                    break;
                case 3://球回弹
                    str += "ballLife," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 4://暴击
                    str += "criticalChance," + GetEquiValue(parameter, grade, "random") + ",true;";
                    break;
                case 5://暴击伤害
                    str += "criticalDamage," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 6://攻击速度
                    str += "attackSpeed," + GetEquiValue(parameter, grade, "random") + ",true;";
                    break;
                case 7://金币
                    str += "gainGold," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 8://经验
                    str += "gainExp," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 9://装备
                    str += "gainEquip," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 10://+百分比伤害
                    // Percentage attack shares the name attack with the flat value; the flag true
                    // keeps it out of the BigInteger branch.
                    str += "attack," + GetEquiValue(parameter, grade, "random") + ",true;";
                    break;
                case 16://技能冷却
                    str += "reducesCooldown," + GetEquiValue(parameter, grade, "random") + ",true;";
                    break;
                case 17://技能消耗
                    str += "reducesMPConsume," + GetEquiValue(parameter, grade, "random") + ",true;";
                    break;
                case 22://增加防御力
                    // defense carries no flag, so it is stored as a plain float, even though
                    // defense is also the fixed attribute of parts 2.
                    str += "defense," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 24://物理伤害
                    str += "physicalAttack," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 25://火焰伤害
                    str += "fireAttack," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 26://冰霜伤害
                    str += "iceAttack," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 27://闪电伤害
                    str += "thunderAttack," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 23://闪避
                    str += "dodge," + GetEquiValue(parameter, grade, "random") + ",true;";
                    break;
                case 19://格挡
                    str += "blockValue," + GetEquiValue(parameter, grade, "random") + ",true;";
                    break;
                case 28://格挡概率
                    str += "blockRate," + GetEquiValue(parameter, grade, "random") + ",true;";
                    break;
                case 61://宠物百分比攻
                    str += "attackPet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 62://宠物百分比攻速
                    str += "attackSpeedPet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 63://宠物增加弹球次数
                    str += "ballLifePet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 64://宠物百分比暴击
                    str += "criticalChancePet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 65://宠物百分比暴击伤害
                    str += "criticalDamagePet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 68://宠物增加防御加成
                    str += "defensePet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 70://宠物增加物理伤害加成
                    str += "physicalAttackPet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 71://宠物增加火焰伤害加成
                    str += "fireAttackPet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 72://宠物增加冰霜伤害
                    str += "iceAttackPet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 73://宠物增加闪电伤害
                    str += "thunderAttackPet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 69://宠物百分比闪避
                    str += "dodgePet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 66://宠物百分比格档
                    str += "blockValuePet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                case 67://宠物百分比血
                    str += "maxHPPet," + GetEquiValue(parameter, grade, "random") + ";";
                    break;
                // Ids 11 to 15, like any id not listed in this switch, add no entry. None of the
                // pools contains them.
                case 11://固定奖励宝箱数量(点6/12/18颗任意符石，箱子包含的类型及数量都随机)
                    break;
                case 12://奖励宝箱数量（每点一颗精准伤害符石、额外获得一份奖励。可以不使用、消除后等同于一颗精准伤害宝石，会被计算）
                    break;
                case 13://奖励宝箱数量（每点一颗魔力恢复符石、额外获得一份
                    break;
                case 14://奖励宝箱数量（每点一颗生命恢复符石、额外获得一份。可以不使用、消除后等同于一颗精准伤害宝石，会被计算）
                    break;
                case 15://奖励宝箱数量（点亮后每点击一颗生命恢复符石、额外获得一份）
                    break;
            }
        }

        // The result ends with a semicolon, for example "attack,1150,big;cureMP,21;". Splitting it
        // on ';' therefore leaves a final empty item, which the decoder skips.
        return str;
    }
    /// <summary>
    /// 生成天赋
    /// </summary>
    /// <param name="grade"></param>
    /// <returns></returns>
    static string EquipToSkillHandle(int grade)
    {

        string str = "";
        int count = 0;
        // Number of bonuses by grade: 1 at grade 4, 2 at grade 5, and at grade 6 three plus up to
        // three more from GetTalentCount, so 3 to 6. Grades 1 to 3 get none and return an empty
        // string.
        switch (grade)
        {
            case 4:
                count = 1;
                break;
            case 5:
                count = 2;
                break;
            case 6:
                count = GetTalentCount(3);
                break;
        }
        // The talents are taken from canTalent at the first count positions of the index array
        // that NumberUtils.GetIndexRandomNum returns for 0 to Count - 1.
        int[] ints = NumberUtils.GetIndexRandomNum(0, TalentManager.canTalent.Count - 1);
        for (int i = 0; i < count; i++)
        {
            // Each entry is "id,level;" with its own GetTalentLevel roll. MakeEquip(EquipVO)
            // splits these entries and passes each pair to SetSkillPropertyHandle.
            str += TalentManager.canTalent[ints[i]].id + "," + GetTalentLevel() + ";";
        }

        return str;
    }
    /// <summary>
    /// 天赋额外几率
    /// </summary>
    /// <returns></returns>
    static int GetTalentCount(int value)
    {
        // Starts at value and adds one for each of three separate Extension.R(0.1f) checks that
        // passes, so the result lies between value and value + 3. GetTalentCount(3) gives 3 to 6.
        int count = value;
        if (Extension.R(0.1f))
        {
            count++;
        }
        if (Extension.R(0.1f))
        {
            count++;
        }
        if (Extension.R(0.1f))
        {
            count++;
        }
        return count;
    }
    /// <summary>
    /// 天赋等级几率
    /// </summary>
    /// <returns></returns>
    static int GetTalentLevel()
    {
        // Starts at 1 and adds one for each of four separate Extension.R(0.1f) checks that passes,
        // so the level runs from 1 to 5. A failed check does not stop later checks from adding.
        int level = 1;


        if (Extension.R(0.1f))
        {
            level++;
        }
        if (Extension.R(0.1f))
        {
            level++;
        }
        if (Extension.R(0.1f))
        {
            level++;
        }
        if (Extension.R(0.1f))
        {
            level++;
        }
        return level;
    }
    /// <summary>
    /// 额外加成
    /// </summary>
    /// <param name="parts"></param>
    /// <param name="grade"></param>
    /// <returns></returns>
    static string AddSkillHandle(int parts, int grade)
    {
        string str = "";
        // Only grade 6 gets a skill; any other grade, or a part outside 1 to 3, returns the empty
        // string.
        if (grade == 6)
        {
            switch (parts)
            {
                case 1:
                    // Picks an entry from the part's SkillManager list and a level from 1 to 5,
                    // since the int Range excludes 6. The result is written as "entry,level" with
                    // no trailing semicolon, because an item holds at most one such skill.
                    str += SkillManager.equip1List[UnityEngine.Random.Range(0, SkillManager.equip1List.Count)] + "," + UnityEngine.Random.Range(1, 6);
                    break;
                case 2:
                    str += SkillManager.equip2List[UnityEngine.Random.Range(0, SkillManager.equip2List.Count)] + "," + UnityEngine.Random.Range(1, 6);
                    break;
                case 3:
                    str += SkillManager.equip3List[UnityEngine.Random.Range(0, SkillManager.equip3List.Count)] + "," + UnityEngine.Random.Range(1, 6);
                    break;
            }
        }
        return str;
    }
    /// <summary>
    /// 制作装备
    /// </summary>
    /// <param name="grade">品级</param>
    /// <param name="parts">部位</param>
    /// <param name="level">等级</param>
    /// <returns></returns>
    public static Equip CreateEquip(int grade, int parts, int level)
    {

        // The inner call is MakeEquip(int, int, int), which returns JSON. The outer call resolves
        // to MakeEquip(string) and parses that JSON back, so a new item goes through the same
        // decoding and checks as a saved one.
        return MakeEquip(MakeEquip(grade, parts, level));
    }


    /// <summary>
    /// 生成装备数据
    /// </summary>
    /// <param name="vo">装备数据</param>
    /// <returns></returns>
    public static Equip MakeEquip(EquipVO vo)
    {

        // Any missing promote skills or talent attributes are rolled here and written into vo
        // before it is serialized into equip.code, so code keeps the filled-in record.
        Equip equip = new Equip();
        equip.id = vo.id;
        equip.parts = vo.parts;
        equip.grade = vo.grade;
        equip.level = vo.level;
        // Each ';'-separated entry is one "name,value[,flag]" attribute; the decoder skips the
        // empty item after the final ';'.
        string[] attribute = vo.attributes.Split(';');
        string[] promoteSkill = vo.promoteSkill.Split(';');
        // An empty promoteSkill gets a fresh roll. For grades 1 to 3 that roll is empty again, so
        // nothing is added.
        if (promoteSkill.Length == 0 || string.IsNullOrEmpty(vo.promoteSkill))
        {
            vo.promoteSkill = EquipToSkillHandle(vo.grade);
            promoteSkill = vo.promoteSkill.Split(';');
        }
        if (string.IsNullOrEmpty(vo.talentAttributes))
        {
            // The same talent roll MakeEquip(int,int,int) uses, without the part's fixed
            // attribute.
            vo.talentAttributes = EquipToTalentHandle(10, vo.grade, vo.parts, vo.level);
        }
        string[] talentAttributes = vo.talentAttributes.Split(';');

        // vo is serialized here, before the checks below, so code holds the stored values even
        // where a check applies a different value to the property data.
        equip.code = JsonUtility.ToJson(vo);
        // The grade picks a color-word prefix: 白 white, 绿 green, 蓝 blue, 紫 purple, 橙 orange, 红 red
        // for grades 1 to 6. Any other grade leaves name unset.
        switch (equip.grade)
        {
            case 1:
                equip.name = "白" + EquipUtils.GetEquipName(equip);
                break;
            case 2:
                equip.name = "绿" + EquipUtils.GetEquipName(equip);
                break;
            case 3:
                equip.name = "蓝" + EquipUtils.GetEquipName(equip);
                break;
            case 4:
                equip.name = "紫" + EquipUtils.GetEquipName(equip);
                break;
            case 5:
                equip.name = "橙" + EquipUtils.GetEquipName(equip);
                break;
            case 6:
                equip.name = "红" + EquipUtils.GetEquipName(equip);
                break;
        }
        // Regular attributes go into propertyLinkData and talent attributes into
        // talentPropertyLinkData, with the same parsing and range checks. Each call reports
        // whether it replaced any value.
        bool b1 = EquiValueSetRolePropertyHandle(attribute, equip, equip.propertyLinkData);

        bool b2 = EquiValueSetRolePropertyHandle(talentAttributes, equip, equip.talentPropertyLinkData);
        // Each non-empty "id,level" pair becomes a skill-level bonus on the item. An entry without
        // a comma, or with a level that is not an integer, throws here.
        foreach (string s in promoteSkill)
        {
            if (s != "")
            {
                string[] strings = s.Split(',');
                equip.SetSkillPropertyHandle(strings[0], System.Int32.Parse(strings[1]));
            }
        }
        // A grade-6 skill string "entry,level" creates the skill at level 1 and then sets its
        // levelOriginal to the stored level.
        if (vo.equipSkill != "")
        {
            string[] skills = vo.equipSkill.Split(',');
            Skill skill = SkillManager.CreateSkill(skills[0], 1);
            skill.levelOriginal = int.Parse(skills[1]);
            equip.skill = skill;
        }
        // The item is passed to PlayerManager.Instance.ChageEquip only when at least one stored
        // value was replaced; an item whose values all pass skips this call.
        if (b1 || b2)
        {
            PlayerManager.Instance.ChageEquip(equip);
        }
        return equip;
    }

    static bool EquiValueSetRolePropertyHandle(string[] attributes, Equip equip, PropertyLinkData data)
    {
        // Applies each attribute entry to data and returns true if at least one stored value lay
        // outside what generation could produce and was replaced. The BigInteger attack and maxHP
        // entries and ten float attributes are checked; every other name is applied as parsed.
        bool b = false;
        foreach (string atti in attributes)
        {
            // Skips the empty item left after the trailing semicolon.
            if (atti != "")
            {
                string[] atts = atti.Split(',');
                // Only entries tagged big take this branch. The percentage entry that is also
                // named attack carries true and falls through to the generic branch.
                if (atts[0] == "attack" && atts.Length > 2 && atts[2] == "big" && atts[2] != "true")
                {

                    // This is the base value before the 0–20% roll and the grade multiplier. A
                    // stored value below it times the lowest grade multiplier, or above 1.2 times
                    // it times the highest, or an equip level above the player's, gets the base
                    // value times the lowest grade multiplier.
                    BigInteger value = BigIntegerUtils.Exponential(equip.level,
                  Constant.equipAttackBase, Constant.equipAttackGrowth) + equip.level;

                    // BigInteger.Parse throws on a value that is not an integer string.
                    BigInteger value2 = BigInteger.Parse(atts[1]);
                    float mMin = GradeMultiplierBound(equip.grade, false);
                    float mMax = GradeMultiplierBound(equip.grade, true);
                    // For grade 3, mMin and mMax are both 3, so a stored value is kept only from
                    // value.M(3) up to value.M(3.6). The player-level test needs
                    // PlayerManager.Instance.player to be loaded.
                    if (value.M(1.2f * mMax) < value2 || value.M(mMin) > value2 || equip.level > PlayerManager.Instance.player.level)
                    {
                        // The replacement is the lower bound used in the check, not a new roll, so
                        // every repaired value of this kind gets the same figure for its level and
                        // grade.
                        data.SetRoleProperty(atts[0], value.M(mMin));
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2);
                    }
                }
                else if (atts[0] == "maxHP" && atts.Length > 2 && atts[2] == "big" && atts[2] != "true")
                {

                    // Same check as attack but with the HP constants and level*10 added.
                    BigInteger value = BigIntegerUtils.Exponential(equip.level,
                  Constant.equipHPBase, Constant.equipHPGrowth) + equip.level * 10;

                    BigInteger value2 = BigInteger.Parse(atts[1]);
                    float mMin = GradeMultiplierBound(equip.grade, false);
                    float mMax = GradeMultiplierBound(equip.grade, true);
                    // Same bounds as for attack. At grade 6, GradeMultiplierBound gives mMin 6 and
                    // mMax 10, so the accepted range runs from value.M(6) to value.M(12).
                    if (value.M(1.2f * mMax) < value2 || value.M(mMin) > value2 || equip.level > PlayerManager.Instance.player.level)
                    {
                        data.SetRoleProperty(atts[0], value.M(mMin));
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2);
                    }
                }
                else if (atts[0] == "criticalChance")
                {
                    // The bounds come from GetEquiValue's per-grade table. At grade 4, a stored
                    // criticalChance must lie between 0.12 and 0.2; otherwise a new value is
                    // rolled in that range.
                    float max = GetEquiValue(criticalChance, equip.grade, "max");
                    float min = GetEquiValue(criticalChance, equip.grade, "min");
                    float value2 = float.Parse(atts[1]);
                    if (value2 < min || value2 > max)
                    {
                        // Unlike the BigInteger branches, an out-of-range float is replaced by a
                        // fresh random roll, not by the minimum.
                        data.SetRoleProperty(atts[0], GetEquiValue(criticalChance, equip.grade, "random"), true);
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2, true);
                    }
                }
                else if (atts[0] == "criticalDamage")
                {
                    float max = GetEquiValue(criticalDamage, equip.grade, "max");
                    float min = GetEquiValue(criticalDamage, equip.grade, "min");
                    float value2 = float.Parse(atts[1]);
                    if (value2 < min || value2 > max)
                    {
                        // criticalDamage is applied with false, matching the entry the encoder
                        // writes without a flag.
                        data.SetRoleProperty(atts[0], GetEquiValue(criticalDamage, equip.grade, "random"), false);
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2, false);
                    }
                }
                else if (atts[0] == "blockValue")
                {
                    float max = GetEquiValue(blockValue, equip.grade, "max");
                    float min = GetEquiValue(blockValue, equip.grade, "min");
                    float value2 = float.Parse(atts[1]);
                    if (value2 < min || value2 > max)
                    {
                        data.SetRoleProperty(atts[0], GetEquiValue(blockValue, equip.grade, "random"), true);
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2, true);
                    }
                }
                else if (atts[0] == "reducesCooldown")
                {
                    // Grade 1 accepts 0.01 to 0.02. For a grade outside 1 to 6, min and max are
                    // both 0, so any nonzero value is replaced by a roll that also returns 0.
                    float max = GetEquiValue(reducesCooldown, equip.grade, "max");
                    float min = GetEquiValue(reducesCooldown, equip.grade, "min");
                    float value2 = float.Parse(atts[1]);
                    if (value2 < min || value2 > max)
                    {
                        data.SetRoleProperty(atts[0], GetEquiValue(reducesCooldown, equip.grade, "random"), true);
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2, true);
                    }
                }
                else if (atts[0] == "attackSpeed")
                {
                    float max = GetEquiValue(attackSpeed, equip.grade, "max");
                    float min = GetEquiValue(attackSpeed, equip.grade, "min");
                    float value2 = float.Parse(atts[1]);
                    if (value2 < min || value2 > max)
                    {
                        data.SetRoleProperty(atts[0], GetEquiValue(attackSpeed, equip.grade, "random"), true);
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2, true);
                    }
                }
                else if (atts[0] == "reducesMPConsume")
                {
                    // reducesMPConsume, and dodge below, use the bounds 0.05 to 0.2 at every
                    // grade, because GetEquiValue returns those fixed numbers for max and min.
                    float max = GetEquiValue(reducesMPConsume, equip.grade, "max");
                    float min = GetEquiValue(reducesMPConsume, equip.grade, "min");
                    float value2 = float.Parse(atts[1]);
                    if (value2 < min || value2 > max)
                    {
                        data.SetRoleProperty(atts[0], GetEquiValue(reducesMPConsume, equip.grade, "random"), true);
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2, true);
                    }
                }
                else if (atts[0] == "dodge")
                {
                    float max = GetEquiValue(dodge, equip.grade, "max");
                    float min = GetEquiValue(dodge, equip.grade, "min");
                    float value2 = float.Parse(atts[1]);
                    if (value2 < min || value2 > max)
                    {
                        data.SetRoleProperty(atts[0], GetEquiValue(dodge, equip.grade, "random"), true);
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2, true);
                    }
                }
                else if (atts[0] == "dodgePet")
                {
                    // The pet attributes checked here are applied with false, as the encoder
                    // writes them without a flag.
                    float max = GetEquiValue(dodgePet, equip.grade, "max");
                    float min = GetEquiValue(dodgePet, equip.grade, "min");
                    float value2 = float.Parse(atts[1]);
                    if (value2 < min || value2 > max)
                    {
                        data.SetRoleProperty(atts[0], GetEquiValue(dodgePet, equip.grade, "random"), false);
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2, false);
                    }
                }
                else if (atts[0] == "blockValuePet")
                {
                    float max = GetEquiValue(blockValuePet, equip.grade, "max");
                    float min = GetEquiValue(blockValuePet, equip.grade, "min");
                    float value2 = float.Parse(atts[1]);
                    if (value2 < min || value2 > max)
                    {
                        data.SetRoleProperty(atts[0], GetEquiValue(blockValuePet, equip.grade, "random"), false);
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2, false);
                    }
                }
                else if (atts[0] == "attackSpeedPet")
                {
                    float max = GetEquiValue(attackSpeedPet, equip.grade, "max");
                    float min = GetEquiValue(attackSpeedPet, equip.grade, "min");
                    float value2 = float.Parse(atts[1]);
                    if (value2 < min || value2 > max)
                    {
                        data.SetRoleProperty(atts[0], GetEquiValue(attackSpeedPet, equip.grade, "random"), false);
                        b = true;
                    }
                    else
                    {
                        data.SetRoleProperty(atts[0], value2, false);
                    }
                }
                else
                {
                    // Every other entry is applied as written: float.Parse reads the value, and
                    // the presence of any third field becomes the boolean argument, so
                    // "maxHP,0.3,true" passes true. A value that is not a number throws.
                    data.SetRoleProperty(atts[0], float.Parse(atts[1]), atts.Length > 2);
                }
            }
        }
        return b;
    }
    /// <summary>
    /// 生成装备数据
    /// </summary>
    /// <param name="code">装备字符串</param>
    /// <returns></returns>
    public static Equip MakeEquip(string code)
    {
        // JsonUtility creates the EquipVO, and fields missing from the JSON keep the EquipVO's
        // defaults before MakeEquip(EquipVO) rebuilds the item.
        return MakeEquip(JsonUtility.FromJson<EquipVO>(code));

    }

    /// <summary>
    /// Lowest or highest grade multiplier that GetEquipBigInteger can apply.
    /// </summary>
    static float GradeMultiplierBound(int g, bool upper)
    {
        // Grade 6 matches Random.Range(6, 11), whose integer result runs from 6 to 10. Grades 2 to
        // 5 give the grade itself for both bounds (g 4 gives 4 and 4), and any other grade, grade
        // 1 included, gives 1.
        if (g == 6)
        {
            return upper ? 10f : 6f;
        }
        return g >= 2 && g <= 5 ? g : 1f;
    }


    static float PropertyFloatLinear(float t, float b, float c, float d)
    {
        // Linear interpolation in the t, b, c, d form: the result is b when t is 0 and b + c when
        // t equals d. For t 5, b 10, c 20, d 10 it gives 20. A d of 0 gives infinity or NaN under
        // float division.
        return c * t / d + b;
    }

    /// <summary>
    /// 装备固有属性文本
    /// </summary>
    /// <returns></returns>
    public static string InevitableExplain(PropertyLinkData propertyLinkData)
    {
        // N formats one line: a yellow "+value", two spaces and the label, then a newline that the
        // final TrimEnd removes from the last line.
        string N(string v, string ps)
        {
            return "<color=#F8DC00>+" + v + "</color>  " + ps + "\n";
        }
        string str = "";
        // The as cast requires propertyLinkData.item to be an Equip; for anything else it gives
        // null, and the next line throws.
        Equip equip = propertyLinkData.item as Equip;
        // When attribute holds 雷 thunder, 火 fire or 冰 ice, a colored label for that element heads
        // the text; any other non-empty value adds only the newline.
        if (equip.attribute != "")
        {
            if (equip.attribute == "雷")
            {
                str += "<color=#FF67DF>雷</color>";
            }
            if (equip.attribute == "火")
            {
                str += "<color=#FF9600>火</color>";
            }
            if (equip.attribute == "冰")
            {
                str += "<color=#00B3FF>冰</color>";
            }
            str += "\n";
        }
        //判断是什么部位
        if (equip.parts == 1)
        {
            // Only the part's fixed stats are listed here. BigInteger values are shown through
            // Counting().
            if (propertyLinkData.propertyDictionaryBig.ContainsKey("attack"))
            {
                str += N(propertyLinkData.propertyDictionaryBig["attack"].Counting(), "攻击力");
            }
        }
        else if (equip.parts == 2)
        {
            if (propertyLinkData.propertyDictionary.ContainsKey("maxHP"))
            {
                str += N(propertyLinkData.propertyDictionaryBig["maxHP"].Counting(), "最大生命值");
            }
            if (propertyLinkData.propertyDictionary.ContainsKey("defense"))
            {
                str += N(propertyLinkData.propertyDictionary["defense"].ToString(), "防御");
            }
        }
        else if (equip.parts == 3)
        {
            // Parts 3 shows maxMP as a float and maxHP from the BigInteger dictionary.
            if (propertyLinkData.propertyDictionary.ContainsKey("maxMP"))
            {
                str += N(propertyLinkData.propertyDictionary["maxMP"].ToString(), "最大魔法值");
            }
            if (propertyLinkData.propertyDictionaryBig.ContainsKey("maxHP"))
            {
                str += N(propertyLinkData.propertyDictionaryBig["maxHP"].Counting(), "最大生命值");
            }
        }
        // TrimEnd removes every trailing newline, so the result never ends with one.
        str = str.TrimEnd("\n".ToCharArray());
        return str;

    }

    /// <summary>
    /// 装备随机属性文本
    /// </summary>
    /// <returns></returns>
    public static string RandomExplain(PropertyLinkData propertyLinkData)
    {
        string SP(float v, string ps)
        {
            // SP shows a fraction as a percent rounded up: 0.153 becomes 15.3, then 16, giving
            // "+16%". S shows the raw float.
            return string.Format("<color=#F8DC00>+{0}%</color>  {1}", ((int)Mathf.Ceil(v * 100)), ps);
        }
        string S(float v, string ps)
        {
            return string.Format("<color=#F8DC00>+{0}</color>  {1}", v, ps);
        }
        string str = "";
        void SetStr(string v, string e, bool b)
        {
            // SetStr appends a line only when the key exists, so a missing attribute leaves no
            // blank line.
            if (propertyLinkData.propertyDictionary.ContainsKey(v))
            {
                str += b ? SP(propertyLinkData.propertyDictionary[v], e) : S(propertyLinkData.propertyDictionary[v], e);
                str += "\n";
            }
        }
        Equip equip = propertyLinkData.item as Equip;
        //判断是什么部位
        if (equip.parts != 1)
        {
            // Each part skips the flat stat that it holds as its fixed attribute: attack for parts
            // 1, defense for parts 2, maxHP for parts 3.
            SetStr("attack", "攻击力", false);
        }
        if (equip.parts != 2)
        {

            SetStr("defense", "防御", false);
        }
        if (equip.parts != 3)
        {

            SetStr("maxHP", "最大生命值", false);
        }
        // The remaining lines follow the dictionary's enumeration order. Only the keys named below
        // produce text; any other key, maxMP for instance, is ignored.
        foreach (KeyValuePair<string, float> keyValue in propertyLinkData.propertyDictionary)
        {
            if (keyValue.Key == "attackRate")
            {
                SetStr("attackRate", "攻击力", true);
            }
            if (keyValue.Key == "maxHPRate")
            {
                SetStr("maxHPRate", "最大生命值", true);
            }
            if (keyValue.Key == "ballLife")
            {
                SetStr("ballLife", "弹球次数", false);

            }
            if (keyValue.Key == "gainGold")
            {
                SetStr("gainGold", "额外金币", true);
            }

            if (keyValue.Key == "gainExp")
            {
                SetStr("gainExp", "额外经验", true);
            }
            if (keyValue.Key == "gainEquip")
            {
                SetStr("gainEquip", "额外装备", true);
            }
            if (keyValue.Key == "cureHP")
            {
                SetStr("cureHP", "生命回复", false);
            }
            if (keyValue.Key == "cureMP")
            {
                SetStr("cureMP", "魔法回复", false);
            }
            if (keyValue.Key == "attackSpeedRate")
            {
                SetStr("attackSpeedRate", "攻击速度", true);
            }
            if (keyValue.Key == "moveSpeed")
            {
                SetStr("moveSpeed", "移动速度", true);
            }
            if (keyValue.Key == "bounciness")
            {
                SetStr("bounciness", "弹性", false);
            }
            if (keyValue.Key == "criticalChanceRate")
            {
                SetStr("criticalChanceRate", "暴击率", true);
            }
            if (keyValue.Key == "criticalDamage")
            {
                SetStr("criticalDamage", "暴击伤害", true);
            }
            if (keyValue.Key == "reducesCooldownRate")
            {
                SetStr("reducesCooldownRate", "减少技能冷却", true);
            }
            if (keyValue.Key == "reducesMPConsumeRate")
            {
                SetStr("reducesMPConsumeRate", "减少技能消耗", true);
            }
            if (keyValue.Key == "blockValueRate")
            {
                SetStr("blockValueRate", "格挡值", true);
            }
            if (keyValue.Key == "blockRateRate")
            {
                SetStr("blockRateRate", "格挡率", true);
            }
            if (keyValue.Key == "physicalAttack")
            {
                SetStr("physicalAttack", "物理伤害", true);
            }
            if (keyValue.Key == "fireAttack")
            {
                SetStr("fireAttack", "火焰伤害", true);
            }
            if (keyValue.Key == "iceAttack")
            {
                SetStr("iceAttack", "冰霜伤害", true);
            }
            if (keyValue.Key == "thunderAttack")
            {
                SetStr("thunderAttack", "闪电伤害", true);
            }
            if (keyValue.Key == "dodgeRate")
            {
                SetStr("dodgeRate", "闪避", true);
            }
            if (keyValue.Key == "attackPet")
            {
                SetStr("attackPet", "宠物攻击力", true);
            }
            if (keyValue.Key == "attackSpeedPet")
            {
                SetStr("attackSpeedPet", "宠物攻击速度", true);
            }
            if (keyValue.Key == "ballLifePet")
            {
                SetStr("ballLifePet", "宠物弹球次数", false);
            }
            if (keyValue.Key == "criticalChancePet")
            {
                SetStr("criticalChancePet", "宠物暴击率", true);
            }
            if (keyValue.Key == "criticalDamagePet")
            {
                SetStr("criticalDamagePet", "宠物暴击伤害", true);
            }
            if (keyValue.Key == "blockValuePet")
            {
                SetStr("blockValuePet", "宠物格挡率", true);
            }
            if (keyValue.Key == "maxHPPet")
            {
                SetStr("maxHPPet", "宠物最大生命值", true);
            }
            if (keyValue.Key == "defensePet")
            {
                SetStr("defensePet", "宠物防御", false);
            }
            if (keyValue.Key == "dodgePet")
            {
                SetStr("dodgePet", "宠物闪避", true);
            }
            if (keyValue.Key == "physicalAttackPet")
            {
                SetStr("physicalAttackPet", "宠物物理伤害", true);
            }
            if (keyValue.Key == "fireAttackPet")
            {
                SetStr("fireAttackPet", "宠物火焰伤害", true);
            }
            if (keyValue.Key == "iceAttackPet")
            {
                SetStr("iceAttackPet", "宠物冰霜伤害", true);
            }
            if (keyValue.Key == "thunderAttackPet")
            {
                SetStr("thunderAttackPet", "宠物闪电伤害", true);
            }
        }
        str = str.TrimEnd("\n".ToCharArray());
        return str;
    }
    /// <summary>
    /// 天赋属性文本
    /// </summary>
    /// <returns></returns>
    public static string TalentExplain(PropertyLinkData propertyLinkData)
    {
        string SP(float v, string ps)
        {
            return string.Format("<color=#F8DC00>+{0}%</color>  {1}", ((int)Mathf.Ceil(v * 100)), ps);
        }
        string S(float v, string ps)
        {
            return string.Format("<color=#F8DC00>+{0}</color>  {1}", v, ps);
        }
        string str = "";
        void SetStr(string v, string e, bool b)
        {
            if (propertyLinkData.propertyDictionary.ContainsKey(v))
            {
                str += b ? SP(propertyLinkData.propertyDictionary[v], e) : S(propertyLinkData.propertyDictionary[v], e);
                str += "\n";
            }
        }
        // j counts every enumerated key, whether it is named below or not, and the loop stops once
        // j reaches propertyAmount. So at most propertyAmount keys are examined, and fewer lines
        // may appear.
        int j = 0;
        foreach (KeyValuePair<string, float> keyValue in propertyLinkData.propertyDictionary)
        {
            if (j >= propertyLinkData.propertyAmount)
            {
                break;
            }
            if (keyValue.Key == "attackRate")
            {
                SetStr("attackRate", "攻击力", true);
            }
            if (keyValue.Key == "maxHPRate")
            {
                SetStr("maxHPRate", "最大生命值", true);
            }
            // Unlike RandomExplain, talent text includes defense among the iterated keys and skips
            // nothing by part.
            if (keyValue.Key == "defense")
            {
                SetStr("defense", "防御", false);
            }
            if (keyValue.Key == "ballLife")
            {
                SetStr("ballLife", "弹球次数", false);

            }
            if (keyValue.Key == "gainGold")
            {
                SetStr("gainGold", "额外金币", true);
            }

            if (keyValue.Key == "gainExp")
            {
                SetStr("gainExp", "额外经验", true);
            }
            if (keyValue.Key == "gainEquip")
            {
                SetStr("gainEquip", "额外装备", true);
            }
            if (keyValue.Key == "cureHP")
            {
                SetStr("cureHP", "生命回复", false);
            }
            if (keyValue.Key == "cureMP")
            {
                SetStr("cureMP", "魔法回复", false);
            }
            if (keyValue.Key == "attackSpeedRate")
            {
                SetStr("attackSpeedRate", "攻击速度", true);
            }
            if (keyValue.Key == "moveSpeed")
            {
                SetStr("moveSpeed", "移动速度", true);
            }
            if (keyValue.Key == "bounciness")
            {
                SetStr("bounciness", "弹性", false);
            }
            if (keyValue.Key == "criticalChanceRate")
            {
                SetStr("criticalChanceRate", "暴击率", true);
            }
            if (keyValue.Key == "criticalDamage")
            {
                SetStr("criticalDamage", "暴击伤害", true);
            }
            if (keyValue.Key == "reducesCooldownRate")
            {
                SetStr("reducesCooldownRate", "减少技能冷却", true);
            }
            if (keyValue.Key == "reducesMPConsumeRate")
            {
                SetStr("reducesMPConsumeRate", "减少技能消耗", true);
            }
            if (keyValue.Key == "blockValueRate")
            {
                SetStr("blockValueRate", "格挡值", true);
            }
            if (keyValue.Key == "blockRateRate")
            {
                SetStr("blockRateRate", "格挡率", true);
            }
            if (keyValue.Key == "physicalAttack")
            {
                SetStr("physicalAttack", "物理伤害", true);
            }
            if (keyValue.Key == "fireAttack")
            {
                SetStr("fireAttack", "火焰伤害", true);
            }
            if (keyValue.Key == "iceAttack")
            {
                SetStr("iceAttack", "冰霜伤害", true);
            }
            if (keyValue.Key == "thunderAttack")
            {
                SetStr("thunderAttack", "闪电伤害", true);
            }
            if (keyValue.Key == "dodgeRate")
            {
                SetStr("dodgeRate", "闪避", true);
            }
            if (keyValue.Key == "attackPet")
            {
                SetStr("attackPet", "宠物攻击力", true);
            }
            if (keyValue.Key == "attackSpeedPet")
            {
                SetStr("attackSpeedPet", "宠物攻击速度", true);
            }
            if (keyValue.Key == "ballLifePet")
            {
                SetStr("ballLifePet", "宠物弹球次数", false);
            }
            if (keyValue.Key == "criticalChancePet")
            {
                SetStr("criticalChancePet", "宠物暴击率", true);
            }
            if (keyValue.Key == "criticalDamagePet")
            {
                SetStr("criticalDamagePet", "宠物暴击伤害", true);
            }
            if (keyValue.Key == "blockValuePet")
            {
                SetStr("blockValuePet", "宠物格挡率", true);
            }
            if (keyValue.Key == "maxHPPet")
            {
                SetStr("maxHPPet", "宠物最大生命值", true);
            }
            if (keyValue.Key == "defensePet")
            {
                SetStr("defensePet", "宠物防御", false);
            }
            if (keyValue.Key == "dodgePet")
            {
                SetStr("dodgePet", "宠物闪避", true);
            }
            if (keyValue.Key == "physicalAttackPet")
            {
                SetStr("physicalAttackPet", "宠物物理伤害", true);
            }
            if (keyValue.Key == "fireAttackPet")
            {
                SetStr("fireAttackPet", "宠物火焰伤害", true);
            }
            if (keyValue.Key == "iceAttackPet")
            {
                SetStr("iceAttackPet", "宠物冰霜伤害", true);
            }
            if (keyValue.Key == "thunderAttackPet")
            {
                SetStr("thunderAttackPet", "宠物闪电伤害", true);
            }
            j++;
        }
        str = str.TrimEnd("\n".ToCharArray());
        return str;
    }
    /// <summary>
    /// 装备额外天赋文本
    /// </summary>
    /// <param name="equip"></param>
    /// <returns></returns>
    public static string SkillExplain(Equip equip)
    {
        string str = "";
        // One line per skill bonus: a yellow "+level", the name from SkillManager.GetSkillName in
        // green with its newlines removed, then the label for talent level.
        foreach (KeyValuePair<string, int> k in equip.skillPropertyDictionary)
        {
            //+1 物理天赋等级
            str += string.Format("<color=#F8DC00>+{0}</color> <color=#5CD431>{1}</color>天赋等级\n", k.Value, SkillManager.GetSkillName(k.Key).Replace("\n", ""));

        }
        str = str.TrimEnd("\n".ToCharArray());
        return str;
    }

    /// <summary>
    /// 对比装备差异
    /// </summary>
    /// <param name="equip"></param>相对装备
    /// <param name="equip1"></param>当前装备
    /// <returns></returns>
    public static string DifferenceExplain(Equip equip, Equip equip1)
    {
        // SS builds one comparison line for key s between equip and equip1, using SP for
        // percentages and S for plain values. A key missing on one side counts as 0, so a stat
        // that only the current item has shows as a loss.
        string SS(string s, string s1, bool r)
        {
            string st = "";
            // With no current item, every stat of equip is shown as a gain over 0.
            if (equip1 == null)
            {
                if (equip.propertyDictionary.ContainsKey(s))
                {
                    st += r ? SP(equip.propertyDictionary[s], 0, s1) : S(equip.propertyDictionary[s], 0, s1);
                }
                return st;
            }
            if (r)
            {
                if (equip.propertyDictionary.ContainsKey(s) && equip1.propertyDictionary.ContainsKey(s))
                {
                    st += SP(equip.propertyDictionary[s], equip1.propertyDictionary[s], s1);
                }
                if (equip.propertyDictionary.ContainsKey(s) && !equip1.propertyDictionary.ContainsKey(s))
                {
                    st += SP(equip.propertyDictionary[s], 0, s1);
                }
                if (!equip.propertyDictionary.ContainsKey(s) && equip1.propertyDictionary.ContainsKey(s))
                {
                    st += SP(0, equip1.propertyDictionary[s], s1);
                }
            }
            else
            {
                if (equip.propertyDictionary.ContainsKey(s) && equip1.propertyDictionary.ContainsKey(s))
                {
                    st += S(equip.propertyDictionary[s], equip1.propertyDictionary[s], s1);
                }
                if (equip.propertyDictionary.ContainsKey(s) && !equip1.propertyDictionary.ContainsKey(s))
                {
                    st += S(equip.propertyDictionary[s], 0, s1);
                }
                if (!equip.propertyDictionary.ContainsKey(s) && equip1.propertyDictionary.ContainsKey(s))
                {
                    st += S(0, equip1.propertyDictionary[s], s1);
                }
            }
            return st;
        }
        string SP(float v, float v1, string ps)
        {
            //正 绿     负 红 
            float b = ((int)Mathf.Ceil(v * 100)) - Mathf.Ceil(v1 * 100);

            // Both sides are rounded up to whole percents before subtracting: 0.153 against 0.101
            // gives 16 - 11 = 5, shown as "+5%" in green. Equal rounded values give an empty
            // string, so no line is added.
            if (b > 0)
            {
                return string.Format("<color=#67F82E>+{0}% {1}</color>\n", b, ps);
            }
            else if (b < 0)
            {
                // A negative difference already carries its minus sign, so this format adds no
                // sign.
                return string.Format("<color=#F82E35>{0}% {1}</color>\n", b, ps);
            }
            return "";
        }
        string S(float v, float v1, string ps)
        {

            // Plain values are compared raw, so even a tiny float difference produces a line.
            float b = v - v1;
            if (b > 0)
            {
                return string.Format("<color=#67F82E>+{0} {1}</color>\n", b, ps);
            }
            else if (b < 0)
            {
                return string.Format("<color=#F82E35>{0} {1}</color>\n", b, ps);
            }
            return "";
        }
        string str = "";

        //同一件装备返回空
        if (equip == equip1)
        {
            // This is a reference comparison. Two different objects with equal stats still go
            // through every check, and each check adds no line.
            return str;
        }


        // The order of these calls sets the order of lines in the output. attack and attackRate
        // share the label 攻击力 (attack power), as maxHP and maxHPRate share theirs.
        str += SS("attack", "攻击力", false);
        str += SS("attackRate", "攻击力", true);
        str += SS("maxHP", "最大生命值", false);
        str += SS("maxHPRate", "最大生命值", true);
        str += SS("maxMP", "最大魔法值", false);
        str += SS("cureHP", "生命回复", false);
        str += SS("cureMP", "魔法回复", false);
        str += SS("dodgeRate", "闪避", true);
        str += SS("attackSpeedRate", "攻击速度", true);
        str += SS("moveSpeed", "移动速度", true);
        str += SS("ballLife", "弹球次数", false);
        str += SS("bounciness", "弹性", false);
        str += SS("criticalChanceRate", "暴击率", true);
        str += SS("criticalDamage", "暴击伤害", true);
        str += SS("gainGold", "额外金币", true);
        str += SS("gainExp", "额外经验", true);
        str += SS("gainEquip", "额外装备", true);
        str += SS("reducesCooldownRate", "减少技能冷却", true);
        str += SS("reducesMPConsumeRate", "减少技能消耗", true);
        str += SS("blockValueRate", "格挡值", true);
        str += SS("physicalAttack", "物理伤害", true);
        str += SS("fireAttack", "火焰伤害", true);
        str += SS("iceAttack", "冰霜伤害", true);
        str += SS("thunderAttack", "闪电伤害", true);
        str += SS("defense", "防御", false);


        // Pet stats are listed after all the player stats.
        str += SS("attackPet", "宠物攻击力", true);
        str += SS("attackSpeedPet", "宠物攻击速度", true);
        str += SS("ballLifePet", "宠物弹球次数", false);
        str += SS("criticalChancePet", "宠物暴击率", true);
        str += SS("criticalDamagePet", "宠物暴击伤害", true);
        str += SS("blockValuePet", "宠物格挡率", true);
        str += SS("maxHPPet", "宠物最大生命值", true);
        str += SS("defensePet", "宠物防御", false);
        str += SS("dodgePet", "宠物闪避", true);
        str += SS("physicalAttackPet", "宠物物理伤害", true);
        str += SS("fireAttackPet", "宠物火焰伤害", true);
        str += SS("iceAttackPet", "宠物冰霜伤害", true);
        str += SS("thunderAttackPet", "宠物闪电伤害", true);

        str = str.TrimEnd("\n".ToCharArray());
        return str;
    }
    /// <summary>
    /// 装备大整数属性
    /// </summary>
    /// <param name="i"></param>
    /// <param name="g"></param>
    /// <param name="l"></param>
    /// <returns></returns>
    public static BigInteger GetEquipBigInteger(int i, int g, int l)
    {

        // m is the grade multiplier: 1 for grade 1 or any unlisted grade, the grade itself for 2
        // to 5, and for grade 6 an integer roll from 6 to 10, the range GradeMultiplierBound
        // reports.
        float m = 1;
        switch (g)
        {
            case 2:
                m = 2f;
                break;
            case 3:
                m = 3f;
                break;
            case 4:
                m = 4f;
                break;
            case 5:
                m = 5f;
                break;
            case 6:
                // Random resolves to UnityEngine.Random, because the file imports no System
                // namespace that has its own Random. The int overload excludes 11.
                m = Random.Range(6, 11);
                break;
        }

        // Ids other than 0, 21 and 20 leave value at zero, which is then passed to M with m.
        BigInteger value = default;
        float f;
        switch (i)
        {
            case 0: //攻击力
                // Level-scaled base from BigIntegerUtils.Exponential with the attack constants,
                // plus the level itself.
                value = BigIntegerUtils.Exponential(l,
            Constant.equipAttackBase, Constant.equipAttackGrowth) + l;

                // f lies between 1.0 and 1.2, and (int)(f * 100) truncates it to a whole percent.
                // For a base of 1000 and f 1.157, the result is 1000 * 115 / 100 = 1150.
                f = 1 + UnityEngine.Random.Range(0.0f, 0.2f);
                // Multiplying before dividing keeps the percent's effect on small values: dividing
                // a base below 100 by 100 first would truncate it to 0.
                value *= (int)(f * 100);
                value /= 100;
                break;
            case 21://+血量
                // HP adds ten times the level instead of the level itself.
                value = BigIntegerUtils.Exponential(l,
                Constant.equipHPBase, Constant.equipHPGrowth) + l * 10;

                f = 1 + UnityEngine.Random.Range(0.0f, 0.2f);
                value *= (int)(f * 100);
                value /= 100;
                break;
            case 20://开局回血
                // The starting heal has no level term added, only the exponential base.
                value = BigIntegerUtils.Exponential(l,
                Constant.equipCureHPBase, Constant.equipCureHPGrowth);

                f = 1 + UnityEngine.Random.Range(0.0f, 0.2f);
                value *= (int)(f * 100);
                value /= 100;
                break;
        }
        // The grade multiplier is applied last, after the random roll.
        value = value.M(m);
        return value;
    }
    /// <summary>
    /// 获得装备属性
    /// </summary>
    /// <param name="i"></param>
    /// <param name="g"></param>
    /// <param name="type">max:最大值 min:最小值 默认值随机值</param>
    /// <returns></returns>
    public static float GetEquiValue(int i, int g, string type = "random")
    {
        // f is the grade factor, with the same scheme as GetEquipBigInteger. At grade 6 it is
        // rolled on every call, max and min queries included, although many cases below do not use
        // it.
        float f = 1;
        switch (g)
        {
            case 2:
                f = 2f;
                break;
            case 3:
                f = 3f;
                break;
            case 4:
                f = 4f;
                break;
            case 5:
                f = 5f;
                break;
            case 6:
                f = Random.Range(6, 11);
                break;
        }
        // Percentage stats come back as fractions such as 0.15, flat stats as plain amounts. Any
        // id not handled below returns 0.
        float value = 0;
        float min = 0;
        float max = 0;


        switch (i)
        {
            case maxMP://+蓝
                // The int Range excludes its upper bound, so the roll is 50 to 299 before the
                // grade factor; for example 120 * 3 = 360 at grade 3.
                value = Random.Range(50, 300) * f;
                break;
            case maxHPRate://+血量百分比
                // maxHPRate is not scaled by grade; its range comes from Constant.
                value = Random.Range(Constant.equipHPRangeMin, Constant.equipHPRangeMax);
                break;
            case cureMP://每秒回蓝
                // The roll is 1 to 9, times the grade factor: at grade 5, a roll of 7 gives 35.
                value = Random.Range(1, 10) * f;
                break;
            case ballLife://球回弹
                // ballLife is 1 to 3 at every grade.
                value = Random.Range(1, 4);
                break;
            case criticalChance://暴击
                // For this per-grade min/max table, a max or min query returns the table's edge,
                // and any other type rolls within it using the float Range, which includes both
                // ends. A grade outside 1 to 6 leaves both edges at 0, so the roll is 0.
                switch (g)
                {
                    case 1:
                        min = 0.05f;
                        max = 0.1f;
                        break;
                    case 2:
                        min = 0.08f;
                        max = 0.14f;
                        break;
                    case 3:
                        min = 0.1f;
                        max = 0.18f;
                        break;
                    case 4:
                        min = 0.12f;
                        max = 0.2f;
                        break;
                    case 5:
                        min = 0.15f;
                        max = 0.25f;
                        break;
                    case 6:
                        min = 0.25f;
                        max = 0.35f;
                        break;
                }
                if (type == "max")
                {
                    return max;
                }
                if (type == "min")
                {
                    return min;
                }
                value = Random.Range(min, max);
                break;
            case criticalDamage://爆伤
                switch (g)
                {
                    case 1:
                        min = 0.35f;
                        max = 1f;
                        break;
                    case 2:
                        min = 0.45f;
                        max = 1.5f;
                        break;
                    case 3:
                        min = 0.55f;
                        max = 2f;
                        break;
                    case 4:
                        min = 0.65f;
                        max = 2.5f;
                        break;
                    case 5:
                        min = 0.75f;
                        max = 3f;
                        break;
                    case 6:
                        // Grade 6 jumps to 2.75 to 5, above grade 5's range of 0.75 to 3.
                        min = 2.75f;
                        max = 5f;
                        break;
                }
                if (type == "max")
                {
                    return max;
                }
                if (type == "min")
                {
                    return min;
                }
                value = Random.Range(min, max);
                break;
            case attackSpeed://攻速
                switch (g)
                {
                    case 1:
                        min = 0.05f;
                        max = 0.1f;
                        break;
                    case 2:
                        min = 0.08f;
                        max = 0.24f;
                        break;
                    case 3:
                        min = 0.1f;
                        max = 0.38f;
                        break;
                    case 4:
                        min = 0.12f;
                        max = 0.42f;
                        break;
                    case 5:
                        min = 0.15f;
                        max = 0.55f;
                        break;
                    case 6:
                        min = 0.25f;
                        max = 0.6f;
                        break;
                }
                if (type == "max")
                {
                    return max;
                }
                if (type == "min")
                {
                    return min;
                }
                value = Random.Range(min, max);
                break;
            case gainGold://金币
                // The gain bonuses grow with grade: 0.01 to 0.1 times f, so grade 4 can reach 0.4.
                value = Random.Range(0.01f, 0.1f) * f;
                break;
            case gainExp://经验
                value = Random.Range(0.01f, 0.1f) * f;
                break;
            case gainEquip://装备
                value = Random.Range(0.01f, 0.1f) * f;
                break;
            case attackRate://百分比伤害
                // attackRate is 0.05 to 0.2 times the grade factor, so grade 6 can reach 2.0.
                value = Random.Range(0.05f, 0.2f) * f;
                break;
            case reducesCooldown://降冷却时间 
                switch (g)
                {
                    case 1:
                        min = 0.01f;
                        max = 0.02f;
                        break;
                    case 2:
                        min = 0.02f;
                        max = 0.04f;
                        break;
                    case 3:
                        min = 0.03f;
                        max = 0.05f;
                        break;
                    case 4:
                        min = 0.04f;
                        max = 0.06f;
                        break;
                    case 5:
                        min = 0.05f;
                        max = 0.07f;
                        break;
                    case 6:
                        min = 0.05f;
                        max = 0.1f;
                        break;
                }
                if (type == "max")
                {
                    return max;
                }
                if (type == "min")
                {
                    return min;
                }
                value = Random.Range(min, max);
                break;
            case reducesMPConsume://降魔力消耗
                // The value is rolled before the type check, but max and min queries return the
                // fixed edges 0.05 and 0.2 without using it. Grade does not change this range.
                value = Random.Range(0.05f, 0.2f);
                if (type == "max")
                {
                    return 0.2f;
                }
                if (type == "min")
                {
                    return 0.05f;
                }
                break;

            case defense://防御
                // Flat defense uses per-grade integer ranges with the upper bound excluded (grade
                // 1 gives 50 to 99) and no grade factor; an unlisted grade gives 0. This case
                // ignores type, so a max or min query gets a roll.
                switch (g)
                {
                    case 1:
                        value = Random.Range(50, 100);
                        break;
                    case 2:
                        value = Random.Range(60, 120);
                        break;
                    case 3:
                        value = Random.Range(70, 140);
                        break;
                    case 4:
                        value = Random.Range(80, 160);
                        break;
                    case 5:
                        value = Random.Range(100, 200);
                        break;
                    case 6:
                        value = Random.Range(200, 400);
                        break;
                }
                break;
            case physicalAttack://物理伤害
                // Physical and elemental damage bonuses are 0.1 to 0.2 times f, so grade 6 spans
                // 0.6 to 2.0.
                value = Random.Range(0.1f, 0.2f) * f;
                break;
            case fireAttack://火焰伤害
                value = Random.Range(0.1f, 0.2f) * f;
                break;
            case iceAttack://冰霜伤害
                value = Random.Range(0.1f, 0.2f) * f;
                break;
            case thunderAttack://闪电伤害
                value = Random.Range(0.1f, 0.2f) * f;
                break;
            case dodge://闪避 
                // dodge uses the same fixed 0.05 to 0.2 range and fixed edges at every grade, with
                // no grade factor.
                value = Random.Range(0.05f, 0.2f);
                if (type == "max")
                {
                    return 0.2f;
                }
                if (type == "min")
                {
                    return 0.05f;
                }
                break;
            case blockValue://格挡减伤  
                // Same values as the criticalChance table up to grade 4, with wider ranges at
                // grades 5 and 6.
                switch (g)
                {
                    case 1:
                        min = 0.05f;
                        max = 0.1f;
                        break;
                    case 2:
                        min = 0.08f;
                        max = 0.14f;
                        break;
                    case 3:
                        min = 0.1f;
                        max = 0.18f;
                        break;
                    case 4:
                        min = 0.12f;
                        max = 0.2f;
                        break;
                    case 5:
                        min = 0.15f;
                        max = 0.3f;
                        break;
                    case 6:
                        min = 0.25f;
                        max = 0.45f;
                        break;
                }
                if (type == "max")
                {
                    return max;
                }
                if (type == "min")
                {
                    return min;
                }
                value = Random.Range(min, max);
                break;
            case blockRate://格挡概率
                // blockRate uses exactly the same numbers as the criticalChance table.
                switch (g)
                {
                    case 1:
                        min = 0.05f;
                        max = 0.1f;
                        break;
                    case 2:
                        min = 0.08f;
                        max = 0.14f;
                        break;
                    case 3:
                        min = 0.1f;
                        max = 0.18f;
                        break;
                    case 4:
                        min = 0.12f;
                        max = 0.2f;
                        break;
                    case 5:
                        min = 0.15f;
                        max = 0.25f;
                        break;
                    case 6:
                        min = 0.25f;
                        max = 0.35f;
                        break;
                }
                if (type == "max")
                {
                    return max;
                }
                if (type == "min")
                {
                    return min;
                }
                value = Random.Range(min, max);
                break;
            case attackPet://宠物百分比攻
                value = Random.Range(0.05f, 0.2f) * f;
                break;
            case attackSpeedPet://宠物百分比攻速
                // attackSpeedPet uses the fixed range 0.05 to 0.2 with fixed edges and no grade
                // factor.
                value = Random.Range(0.05f, 0.2f);
                if (type == "max")
                {
                    return 0.2f;
                }
                if (type == "min")
                {
                    return 0.05f;
                }
                break;
            case ballLifePet://宠物增加弹球次数
                // The int roll gives 1 to 4, one more at the top than ballLife.
                value = Random.Range(1, 5);
                break;
            case criticalChancePet://宠物百分比暴击
                // These per-grade ranges have no min/max answers, so a max or min query gets a
                // roll.
                switch (g)
                {
                    case 1:
                        value = Random.Range(0.05f, 0.1f);
                        break;
                    case 2:
                        value = Random.Range(0.08f, 0.14f);
                        break;
                    case 3:
                        value = Random.Range(0.1f, 0.18f);
                        break;
                    case 4:
                        value = Random.Range(0.12f, 0.2f);
                        break;
                    case 5:
                        value = Random.Range(0.15f, 0.3f);
                        break;
                    case 6:
                        value = Random.Range(0.2f, 0.45f);
                        break;
                }
                break;
            case criticalDamagePet://宠物百分比暴击伤害
                // Like criticalChancePet, this roll ignores type; grade 6 spans 2 to 5.
                switch (g)
                {
                    case 1:
                        value = Random.Range(1.35f, 1.5f);
                        break;
                    case 2:
                        value = Random.Range(1.45f, 1.5f);
                        break;
                    case 3:
                        value = Random.Range(1.55f, 2f);
                        break;
                    case 4:
                        value = Random.Range(1.65f, 2.5f);
                        break;
                    case 5:
                        value = Random.Range(1.75f, 3f);
                        break;
                    case 6:
                        value = Random.Range(2f, 5f);
                        break;
                }
                break;
            case defensePet://宠物增加防御加成
                // Integer ranges with the upper bound excluded, e.g. grade 4 gives 80 to 89; an
                // unlisted grade gives 0.
                switch (g)
                {
                    case 1:
                        value = Random.Range(20, 50);
                        break;
                    case 2:
                        value = Random.Range(30, 60);
                        break;
                    case 3:
                        value = Random.Range(40, 70);
                        break;
                    case 4:
                        value = Random.Range(80, 90);
                        break;
                    case 5:
                        value = Random.Range(100, 120);
                        break;
                    case 6:
                        value = Random.Range(120, 240);
                        break;
                }
                break;
            case physicalAttackPet://宠物增加物理伤害加成
                // The pet damage bonuses are 0.05 to 0.15 times f.
                value = Random.Range(0.05f, 0.15f) * f;
                break;
            case fireAttackPet://宠物增加火焰伤害加成
                value = Random.Range(0.05f, 0.15f) * f;
                break;
            case iceAttackPet://宠物增加冰霜伤害
                value = Random.Range(0.05f, 0.15f) * f;
                break;
            case thunderAttackPet://宠物增加闪电伤害
                value = Random.Range(0.05f, 0.15f) * f;
                break;
            case dodgePet://宠物百分比闪避
                value = Random.Range(0.05f, 0.2f);
                if (type == "max")
                {
                    return 0.2f;
                }
                if (type == "min")
                {
                    return 0.05f;
                }
                break;
            case blockValuePet://宠物百分比格档
                // The same per-grade table as blockValue, with the same answers to max and min
                // queries.
                switch (g)
                {
                    case 1:
                        min = 0.05f;
                        max = 0.1f;
                        break;
                    case 2:
                        min = 0.08f;
                        max = 0.14f;
                        break;
                    case 3:
                        min = 0.1f;
                        max = 0.18f;
                        break;
                    case 4:
                        min = 0.12f;
                        max = 0.2f;
                        break;
                    case 5:
                        min = 0.15f;
                        max = 0.3f;
                        break;
                    case 6:
                        min = 0.25f;
                        max = 0.45f;
                        break;
                }
                if (type == "max")
                {
                    return max;
                }
                if (type == "min")
                {
                    return min;
                }
                value = Random.Range(min, max);
                break;
            case maxHPPet://宠物百分比血
                // maxHPPet is 0.05 to 0.15 times the grade factor.
                value = Random.Range(0.05f, 0.15f) * f;
                break;

            // Ids 11 to 15 keep value at 0.
            case 11://固定奖励宝箱数量(点6/12/18颗任意符石，箱子包含的类型及数量都随机)
                break;
            case 12://奖励宝箱数量（每点一颗精准伤害符石、额外获得一份奖励。可以不使用、消除后等同于一颗精准伤害宝石，会被计算）
                break;
            case 13://奖励宝箱数量（每点一颗魔力恢复符石、额外获得一份）
                break;
            case 14://奖励宝箱数量（每点一颗生命恢复符石、额外获得一份。可以不使用、消除后等同于一颗精准伤害宝石，会被计算）
                break;
            case 15://奖励宝箱数量（点亮后每点击一颗生命恢复符石、额外获得一份）
                break;
            // cureHP and maxHP amounts come from GetEquipBigInteger, so here they return 0.
            case cureHP://生命回复
                break;
            case maxHP://+血量
                break;
        }
        // A max or min query for a case without bounds returns the random value rolled above, not
        // an edge.
        return value;
    }

}
