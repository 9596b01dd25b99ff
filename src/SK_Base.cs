/*
 * Declares Skill subclasses that turn a skill's level into a role property bonus, plus two that
 * grant random starting rewards. Each class hides the static Name with its own label.
 * PropertyHandle computes an amount from level and passes it to SetRoleProperty under a string
 * key, and valueTips reads K with that same key string, so the two strings must stay identical
 * when renaming. Skill_A10200 and Skill_A10201 instead store level in K("Count").baseValue. From
 * Init they attach a listener to MissionManager.onPhasePrewar that reads that count each time the
 * event fires.
 */
using UnityEngine;
using System.Numerics;
using UnityEngine.Events;

/// <summary>
/// 英雄属性
/// </summary>
public class Skill_A10000 : Skill {
    /// <summary>
    /// static new hides Skill.Name rather than overriding it, so which label is read depends on the
    /// compile-time type used to reach Name, not on the runtime skill.
    /// </summary>
    public static new string Name {
        get {
            return "基础攻击力";
        }
    }

    public override string valueTips {
        get {
            return "基础攻击力增加" + SN(K("multiplyAttack").value.P());
        }
    }

    protected override void PropertyHandle() {
        // Adds 0.05 per level, so level 4 passes 0.2. This call passes true as a third argument,
        // as do A10001, A10002, A10006, A10007, A10008 and the pet skills A11000, A11001, A11002,
        // A11005 and A11006; every other call here uses the two-argument form.
        SetRoleProperty("multiplyAttack", level * 0.05f, true);
    }
}

public class Skill_A10001 : Skill {
    public static new string Name {
        get {
            return "暴击伤害";
        }
    }

    public override string valueTips {
        get {
            return "暴击伤害增加" + SN(K("criticalDamage").value.P());
        }
    }

    protected override void PropertyHandle() {
        // Same 0.05 step and true argument as A10000: level 3 passes 0.15.
        SetRoleProperty("criticalDamage", level * 0.05f, true);
    }
}

public class Skill_A10002 : Skill {
    public static new string Name {
        get {
            return "暴击率";
        }
    }

    public override string valueTips {
        get {
            return "暴击率增加" + SN(K("criticalChance").value.P());
        }
    }

    protected override void PropertyHandle() {
        // Ten times finer than the 0.05 skills: level 10 passes 0.05.
        SetRoleProperty("criticalChance", level * 0.005f, true);
    }
}

public class Skill_A10003 : Skill {
    public static new string Name {
        get {
            return "金币获取";
        }
    }

    public override string valueTips {
        get {
            return "金币获取增加" + SN(K("gainGold").value.P());
        }
    }

    protected override void PropertyHandle() {
        // Adds 0.1 per level with the two-argument call: level 5 passes 0.5.
        SetRoleProperty("gainGold", level * 0.1f);
    }
}

public class Skill_A10004 : Skill {
    public static new string Name {
        get {
            return "防御力";
        }
    }

    public override string valueTips {
        get {
            // A flat amount, so the value goes to SN without P, unlike the fractional skills
            // above.
            return "防御力增加" + SN(K("defense").value);
        }
    }

    protected override void PropertyHandle() {
        // level * 1 keeps the raw level as the amount, one point per level.
        SetRoleProperty("defense", level * 1);
    }
}
public class Skill_A10005 : Skill {
    public static new string Name {
        get {
            return "抗性";
        }
    }

    public override string valueTips {
        get {
            // Only the physical entry is read for the tip; it can stand for all four because
            // PropertyHandle gives each the same amount.
            return "抗性增加" + SN(K("physicalResistance").value);
        }
    }

    protected override void PropertyHandle() {
        // All four resistance keys get the same level-sized amount, so adding a resistance type
        // means adding another line here.
        SetRoleProperty("physicalResistance", level);
        SetRoleProperty("iceResistance", level);
        SetRoleProperty("fireResistance", level);
        SetRoleProperty("thunderResistance", level);
    }
}

public class Skill_A10006 : Skill {
    public static new string Name {
        get {
            return "攻击速度";
        }
    }

    public override string valueTips {
        get {
            return "攻击速度增加" + SN(K("attackSpeed").value.P());
        }
    }

    protected override void PropertyHandle() {
        // Uses the 0.005 step of A10002: level 20 passes 0.1.
        SetRoleProperty("attackSpeed", level * 0.005f, true);
    }
}

public class Skill_A10007 : Skill {
    public static new string Name {
        get {
            return "血量提升";
        }
    }

    public override string valueTips {
        get {
            return "血量提升" + SN(K("maxHP").value.P());
        }
    }

    protected override void PropertyHandle() {
        // Same 0.05 step and true argument as A10000, applied to maxHP.
        SetRoleProperty("maxHP", level * 0.05f, true);
    }
}
public class Skill_A10008 : Skill {
    public static new string Name {
        get {
            return "蓝量提升";
        }
    }

    public override string valueTips {
        get {
            return "蓝量提升" + SN(K("maxMP").value.P());
        }
    }

    protected override void PropertyHandle() {
        SetRoleProperty("maxMP", level * 0.05f, true);
    }
}

public class Skill_A10009 : Skill {
    public static new string Name {
        get {
            return "回血提升";
        }
    }

    public override string valueTips {
        get {
            return "回血提升" + SN(K("cureHP").value);
        }
    }

    protected override void PropertyHandle() {
        // One flat point per level, shown without P in the tip.
        SetRoleProperty("cureHP", level * 1);
    }
}
public class Skill_A10010 : Skill {
    public static new string Name {
        get {
            return "回蓝提升";
        }
    }

    public override string valueTips {
        get {
            return "回蓝提升" + SN(K("cureMP").value);
        }
    }

    protected override void PropertyHandle() {
        // Half a point per level: level 3 passes 1.5, shown without P.
        SetRoleProperty("cureMP", level * 0.5f);
    }
}
public class Skill_A10011 : Skill {
    public static new string Name {
        get {
            return "经验获取";
        }
    }

    public override string valueTips {
        get {
            return "经验获取增加" + SN(K("gainExp").value.P());
        }
    }

    protected override void PropertyHandle() {
        // Adds 0.1 per level with no third argument, the same form as A10003.
        SetRoleProperty("gainExp", level * 0.1f);
    }
}
public class Skill_A10013 : Skill {
    public static new string Name {
        get {
            return "魂石获取";
        }
    }

    public override string valueTips {
        get {
            // This tip and those of A10014 to A10017 chain T after P before SN, while the earlier
            // fractional tips stop at P.
            return "魂石获取提升" + SN(K("gainSoul").value.P().T());
        }
    }

    protected override void PropertyHandle() {
        SetRoleProperty("gainSoul", level * 0.1f);
    }
}
public class Skill_A10014 : Skill {
    public static new string Name {
        get {
            return "火焰伤害提升";
        }
    }

    public override string valueTips {
        get {
            return "火焰伤害提升" + SN(K("fireAttack").value.P().T());
        }
    }

    protected override void PropertyHandle() {
        // Adds 0.1 per level; A10015, A10016 and A10017 repeat this pattern with their own element
        // key.
        SetRoleProperty("fireAttack", level * 0.1f);
    }
}
public class Skill_A10015 : Skill {
    public static new string Name {
        get {
            return "冰霜伤害提升";
        }
    }

    public override string valueTips {
        get {
            return "冰霜伤害提升" + SN(K("iceAttack").value.P().T());
        }
    }

    protected override void PropertyHandle() {
        SetRoleProperty("iceAttack", level * 0.1f);
    }
}
public class Skill_A10016 : Skill {
    public static new string Name {
        get {
            return "雷电伤害提升";
        }
    }

    public override string valueTips {
        get {
            return "雷电伤害提升" + SN(K("thunderAttack").value.P().T());
        }
    }

    protected override void PropertyHandle() {
        SetRoleProperty("thunderAttack", level * 0.1f);
    }
}
 
public class Skill_A10017 : Skill {
    public static new string Name {
        get {
            return "物理伤害提升";
        }
    }

    public override string valueTips {
        get {
            return "物理伤害提升" + SN(K("physicalAttack").value.P().T());
        }
    }

    protected override void PropertyHandle() {
        SetRoleProperty("physicalAttack", level * 0.1f);
    }
}
public class Skill_A10012 : Skill {
    public static new string Name {
        get {
            return "宠物经验获取";
        }
    }

    public override string valueTips {
        get {
            return "宠物经验获取增加" + SN(K("gainExpPet").value.P());
        }
    }

    protected override void PropertyHandle() {
        // Adds 0.5 per level, five times the hero's gainExp step: level 2 passes 1.0.
        SetRoleProperty("gainExpPet", level * 0.5f);
    }
}
/// <summary>
/// 宠物
/// </summary>
public class Skill_A11000 : Skill {
    public static new string Name {
        get {
            return "宠物基础攻击力";
        }
    }

    public override string valueTips {
        get {
            return "宠物基础攻击力增加" + SN(K("multiplyAttackPet").value.P());
        }
    }

    protected override void PropertyHandle() {
        // Pet counterpart of A10000 with the same 0.05 step and true argument. The Pet suffix
        // makes this key distinct from multiplyAttack.
        SetRoleProperty("multiplyAttackPet", level * 0.05f, true);
    }
}

public class Skill_A11001 : Skill {
    public static new string Name {
        get {
            return "宠物暴击伤害";
        }
    }

    public override string valueTips {
        get {
            return "宠物暴击伤害增加" + SN(K("criticalDamagePet").value.P());
        }
    }

    protected override void PropertyHandle() {
        SetRoleProperty("criticalDamagePet", level * 0.05f, true);
    }
}

public class Skill_A11002 : Skill {
    public static new string Name {
        get {
            return "宠物暴击率";
        }
    }

    public override string valueTips {
        get {
            return "宠物暴击率增加" + SN(K("criticalChancePet").value.P());
        }
    }

    protected override void PropertyHandle() {
        SetRoleProperty("criticalChancePet", level * 0.005f, true);
    }
}
public class Skill_A11003 : Skill {
    public static new string Name {
        get {
            return "宠物御力";
        }
    }

    public override string valueTips {
        get {
            return "宠物防御力增加" + SN(K("defensePet").value);
        }
    }

    protected override void PropertyHandle() {
        SetRoleProperty("defensePet", level * 1);
    }
}
public class Skill_A11004 : Skill {
    public static new string Name {
        get {
            return "宠物抗性";
        }
    }

    public override string valueTips {
        get {
            return "宠物抗性增加" + SN(K("physicalResistancePet").value);
        }
    }

    protected override void PropertyHandle() {
        // Mirrors A10005 for the Pet-suffixed resistance keys, again with one equal amount for all
        // four.
        SetRoleProperty("physicalResistancePet", level);
        SetRoleProperty("iceResistancePet", level);
        SetRoleProperty("fireResistancePet", level);
        SetRoleProperty("thunderResistancePet", level);
    }
}
public class Skill_A11005 : Skill {
    public static new string Name {
        get {
            return "宠物攻击速度";
        }
    }

    public override string valueTips {
        get {
            return "宠物攻击速度增加" + SN(K("attackSpeedPet").value.P());
        }
    }

    protected override void PropertyHandle() {
        SetRoleProperty("attackSpeedPet", level * 0.005f, true);
    }
}
public class Skill_A11006 : Skill {
    public static new string Name {
        get {
            return "宠物血量提升";
        }
    }

    public override string valueTips {
        get {
            return "宠物血量提升" + SN(K("maxHPPet").value.P());
        }
    }

    protected override void PropertyHandle() {
        SetRoleProperty("maxHPPet", level * 0.05f, true);
    }
}

/// <summary>
/// 宠物特殊掉落
/// </summary>
public class Skill_A10100 : Skill {
    public static new string Name {
        get {
            return "怪物更多掉落";
        }
    }

    public override string valueTips {
        get {
            return "普通怪物掉落宠物的概率增加" + SN(K("monsterDropChancePet").value.P());
        }
    }

    protected override void PropertyHandle() {
        // The smallest step in this file, 0.0001 per level: level 50 passes 0.005.
        SetRoleProperty("monsterDropChancePet", level * 0.0001f);
    }
}

public class Skill_A10101 : Skill {
    public static new string Name
    {
        get
        {
            return "首领精良掉落";
        }
    }

    public override string valueTips
    {
        get
        {
            // The value is negated before P to match the negative amount written in
            // PropertyHandle. If the key holds -0.4, the tip shows 0.4.
            return "boss掉落一星宠物的概率减少" + SN((-K("bossDropChancePet1").value).P());
        }
    }

    protected override void PropertyHandle()
    {
        // Writes a negative amount: level 2 passes -0.4. The unary minus binds to level before the
        // multiply, which gives the same result as negating the product.
        SetRoleProperty("bossDropChancePet1", -level * 0.2f);
    }
}
public class Skill_A10102 : Skill {
    public static new string Name
    {
        get
        {
            return "怪物精良掉落";
        }
    }

    public override string valueTips
    {
        get
        {
            return "普通怪物掉落一星宠物的概率减少" + SN((-K("monsterDropChancePet1").value).P());
        }
    }

    protected override void PropertyHandle()
    {
        // Same negative 0.2 step as A10101, written to the ordinary-monster key.
        SetRoleProperty("monsterDropChancePet1", - level * 0.2f);
    }
}

/// <summary>
/// 英雄技能获取
/// </summary>
public class Skill_A10200 : Skill {
    public static new string Name {
        get {
            return "开局技能";
        }
    }

    public override string valueTips {
        get {
            // Shows the same K("Count").value that the listener loops on.
            return "每次开局随机获得" + SN(K("Count").value) + "个1星技能";
        }
    }

    public override void Init() {
        // The lambda ignores its string argument and reads K("Count").value when the event fires,
        // not when Init runs. A later PropertyHandle call therefore changes how many skills later
        // phases grant. Each Init call adds one more listener to the event.
        MonoSingleton<MissionManager>.Instance.onPhasePrewar.AddListener((string value) => {
            int count = 0;
            // The loop exits only when count equals the value exactly. Because count grows only
            // after a successful add, skipped draws do not use up the quota.
            while (count != K("Count").value) {
                // UnityEngine.Random.Range with int arguments excludes the upper bound, so any
                // index from 0 to Count - 1 can be drawn. The same id can come up in more than one
                // draw.
                string skillId = SkillManager.card1List[Random.Range(0, SkillManager.card1List.Count)];
                // A fresh skill is created only to read isActive. A drawn id whose skill reports
                // active is dropped and redrawn without counting.
                if (SkillManager.CreateSkill(skillId).isActive) {
                    continue;
                }

                // Only ids that passed the isActive check reach AddSkill, each with 1 as the
                // second argument.
                Singleton<PlayerManager>.Instance.player.skillCardController.AddSkill(skillId, 1);
                count += 1;
            }
        });
    }

    protected override void PropertyHandle() {
        // The count equals the level: level 3 grants three skills on each prewar phase.
        K("Count").baseValue = level;
    }
}

public class Skill_A10201 : Skill
{
    public static new string Name
    {
        get
        {
            return "开局宠物";
        }
    }

    public override string valueTips
    {
        get
        {
            return "每次开局随机获得" + SN(K("Count").value) + "个1星宠物";
        }
    }

    public override void Init()
    {
        MonoSingleton<MissionManager>.Instance.onPhasePrewar.AddListener((string value) => {
            // The bound is reread on each pass, as in A10200's loop, but nothing here skips a
            // draw, so a pet id can repeat.
            for (int i = 0; i < K("Count").value; i++)
            {
                // Passes 1 both to GetRandomPet and to AddPet, in line with the 1-star wording of
                // the tip.
                string id = PetManager.GetRandomPet(1);
                Singleton<PlayerManager>.Instance.AddPet(id, 1);
            }
        });
    }

    protected override void PropertyHandle()
    {
        // The count equals the level: level 2 grants two pets on each prewar phase.
        K("Count").baseValue = level;
    }

}
