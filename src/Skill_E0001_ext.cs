/*
 * Defines a set of small Skill subclasses that each plug into the same base-class hooks.
 * PropertyHandle runs first and stores each skill's numbers, either on the role through
 * SetRoleProperty or on the skill's own K entries, and sets flags such as disposable or autoUse.
 * UseHandle then applies the effect: it grants skills, artifacts, pets or gold through the manager
 * singletons, revives the role, fires an eruption, or starts spawning monsters. Every valueTips
 * getter reads back the same K entries that PropertyHandle wrote, so a tooltip follows the
 * configured number and not a repeated literal. The revive and monster skills also drive per-frame
 * work through Loop, CycleLoop or a MonoBehaviour Update.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Creates one level-5 skill from a uniformly drawn id in SkillManager.card1List and queues it
/// through AddTodoSkill. If card1List is empty, the int overload Random.Range(0, 0) returns 0, and
/// indexing the list throws.
/// </summary>
public class Skill_E1003_2 : Skill
{
    public static string Name => "随机获得1个5级1星技能";
    public override string valueTips => "随机获得1个5级1星技能";

    protected override void PropertyHandle()
    {
        this.disposable = true;
    }

    protected override void UseHandle()
    {
        List<Skill> list = new List<Skill>();
        // The loop bound is the number of skills granted. Each pass draws independently, and the
        // int Random.Range excludes its upper bound, so the index always stays in 0..Count-1 and
        // repeats are possible.
        for (int i = 0; i < 1; i++)
        {
            string id = SkillManager.card1List[UnityEngine.Random.Range(0, SkillManager.card1List.Count)];
            list.Add(SkillManager.CreateSkill(id, 5));
        }
        Singleton<PlayerManager>.Instance.AddTodoSkill(list);
    }
}

/// <summary>
/// When the draw with argument "2" returns the id "S1000000", exactly one redraw is made with
/// argument "1". The redraw's result is used as-is, even if it is that same id.
/// </summary>
public class Skill_E1003_3 : Skill
{
    public static string Name => "随机获得1个稀有神器";
    public override string valueTips => "随机获得1个稀有神器";

    protected override void PropertyHandle()
    {
        this.disposable = true;
    }

    protected override void UseHandle()
    {
        string randomArtifact = SkillManager.GetRandomArtifact("2");
        if(randomArtifact== "S1000000")
        {
            randomArtifact = SkillManager.GetRandomArtifact("1");
        }
        this.player.skillArtifactController.AddSkill(randomArtifact, 1, -1, default(System.Numerics.BigInteger));
    }
}

/// <summary>
/// Writes +0.1 to the role's "attack" key. The tooltip reads K("attack") back, so editing the 0.1
/// also changes the text.
/// </summary>
public class Skill_E1004_1 : Skill
{
    public static string Name => "获得力量";

    public override string valueTips
    {
        get
        {
            return "攻击力" + Extension.T(Extension.P(K("attack").value, 100f));
        }
    }

    protected override void PropertyHandle()
    {
        this.SetRoleProperty("attack", 0.1f, true);
    }
}

/// <summary>
/// The gold amount is set to 3 only when a MissionManager instance exists, which is Unity's
/// object-to-bool test. Without one, K("gold").bigBasics keeps whatever value it already held.
/// UseHandle grants that same field, so the tooltip and the payout always match.
/// </summary>
public class Skill_E1004_2 : Skill
{
    public static string Name => "获得金币";

    public override string valueTips
    {
        get
        {
            return "获得" + this.SN(K("gold").bigBasics) + "金币";
        }
    }

    protected override void PropertyHandle()
    {
        if (MonoSingleton<MissionManager>.Instance)
        {
            K("gold").bigBasics = 3;
        }
        disposable = true;
    }

    protected override void UseHandle()
    {
        Singleton<PlayerManager>.Instance.AddGold(K("gold").bigBasics);
    }
}

/// <summary>
/// Trades 30% max HP for 20% attack. The negative value flows into the tooltip through the same K
/// read as the gain.
/// </summary>
public class Skill_E1005_1 : Skill
{
    public static string Name => "";
    public override string valueTips
    {
        get
        {
            return "生命值降低" + SN(Extension.P(K("maxHP").value, 100f)) + "，攻击力增加" + SN(Extension.P(K("attack").value, 100f));
        }
    }

    protected override void PropertyHandle()
    {
        SetRoleProperty("maxHP", -0.3f, true);
        SetRoleProperty("attack", 0.2f, true);
    }
}

/// <summary>
/// Lowers the owner's attack through SetRoleProperty, but keeps the pet bonus only on this skill's
/// K("pet_attack") until UpdateBuff carries it to others as a halo buff. K(haloType) is set to 3,
/// and the base PropertyHandle is called last, after these values are in place.
/// </summary>
public class Skill_E1005_2 : HaloSkill
{
    public static string Name => "";
    public override string valueTips
    {
        get
        {
            return "自身攻击力减少" + SN(Extension.P(K("attack").value, 100f)) + "，宠物攻击力增加" + SN(Extension.P(K("pet_attack").value, 100f));
        }
    }

    protected override void PropertyHandle()
    {
        this.SetRoleProperty("attack" , -0.1f, true);
        K("pet_attack").baseValue = 0.2f;
        K(haloType).baseValue = 3;
        base.PropertyHandle();
    }

    /// <summary>
    /// Builds a fresh Buff on each call with base.delTime as its duration. Its id joins uniqueID
    /// and id with "_". The value stored under "pet_attack" is written to the buff under the key
    /// "attackPet".
    /// </summary>
    protected override void UpdateBuff(BuffController buffController)
    {
        base.haloBuff = new Buff(this, base.delTime);
        base.haloBuff.id = base.uniqueID + "_" + base.id;
        base.haloBuff.SetProperty("attackPet", K("pet_attack").value, false);
        buffController.AddBuff(base.haloBuff);
    }
}

/// <summary>
/// The tooltip shows only fireAttack as the elemental figure. This is correct only while fire, ice
/// and thunder all receive the same 0.3.
/// </summary>
public class Skill_E1005_3 : Skill
{
    public static string Name => "";
    public override string valueTips
    {
        get
        {
            return "自身攻击降低" + this.SN(Extension.P(K("attack").value, 100f))+ "，冰火雷攻击增加" + SN(Extension.P(K("fireAttack").value, 100f));
        }
    }

    protected override void PropertyHandle()
    {
        this.SetRoleProperty("attack", -0.2f, true);
        SetRoleProperty("fireAttack", 0.3f, true);
        SetRoleProperty("iceAttack", 0.3f, true);
        SetRoleProperty("thunderAttack", 0.3f, true);
    }
}

/// <summary>
/// Percentage keys are scaled with P(..., 100f) in the tooltip, while "defensePet" in the next
/// class is a flat 30 and is shown unscaled. These pet keys pass false where the player-stat keys
/// pass true.
/// </summary>
public class Skill_E1006_1 : Skill
{
    public static string Name => "";
    public override string valueTips
    {
        get
        {
            return "宠物攻击力增加" + SN(Extension.P(K("attackPet").value, 100f));
        }
    }

    protected override void PropertyHandle()
    {
        SetRoleProperty("attackPet", 0.2f, false);
    }
}

public class Skill_E1006_2 : Skill
{
    public static string Name => "";
    public override string valueTips
    {
        get
        {
            return "宠物防御力增加" + SN(K("defensePet").value);
        }
    }

    protected override void PropertyHandle()
    {
        SetRoleProperty("defensePet", 30f, false);
    }
}

public class Skill_E1006_3 : Skill
{
    public static string Name => "";
    public override string valueTips
    {
        get
        {
            return "宠物最大生命增加" + SN(Extension.P(K("maxHPPet").value, 100f));
        }
    }

    protected override void PropertyHandle()
    {
        SetRoleProperty("maxHPPet", 0.25f, false);
    }
}

/// <summary>
/// Same three pet bonuses as the E1006 group, but every tooltip figure is also formatted through
/// Extension.T.
/// </summary>
public class Skill_E1007_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物攻击力增加" + SN(Extension.T(Extension.P(K("attackPet").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("attackPet", 0.2f, false);
    }
}

public class Skill_E1007_2 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物防御力增加" + SN(Extension.T(K("defensePet").value));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("defensePet", 30f, false);
    }
}

public class Skill_E1007_3 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物最大生命增加" + SN(Extension.T(Extension.P(K("maxHPPet").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("maxHPPet", 0.25f, false);
    }
}

/// <summary>
/// Each of the four E1008 classes raises one pet damage key by 0.1, and its tooltip reads back that
/// same key.
/// </summary>
public class Skill_E1008_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物物理攻击增加" + SN(Extension.T(Extension.P(K("physicalAttackPet").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("physicalAttackPet", 0.1f, false);
    }
}

public class Skill_E1008_2 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物火焰攻击增加" + SN(Extension.T(Extension.P(K("fireAttackPet").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("fireAttackPet", 0.1f, false);
    }
}

public class Skill_E1008_3 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物冰霜攻击增加" + SN(Extension.T(Extension.P(K("iceAttackPet").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("iceAttackPet", 0.1f, false);
    }
}

public class Skill_E1008_4 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物闪电攻击增加" + SN(Extension.T(Extension.P(K("thunderAttackPet").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("thunderAttackPet", 0.1f, false);
    }
}

public class Skill_E1009_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物攻击增加" + SN(Extension.T(Extension.P(K("attackPet").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("attackPet", 0.3f, false);
    }
}

/// <summary>
/// The tooltip text speaks of a pet, but the code writes the role's own "defense" key, a flat 30
/// shown without percentage scaling.
/// </summary>
public class Skill_E1009_2 : Skill
{
    public override string valueTips
    {
        get
        {
            return "小鸡防御力增加" + SN(Extension.T(K("defense").value));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("defense", 30f, false);
    }
}

public class Skill_E1009_3 : Skill
{
    public override string valueTips
    {
        get
        {
            return "小鸡攻击力增加" + SN(Extension.T(Extension.P(K("attack").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("attack", 0.1f, true);
    }
}

/// <summary>
/// The penalty figure is formatted with T alone, not SN, so its minus sign comes from the stored
/// -0.1 itself.
/// </summary>
public class Skill_E1010_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "最大生命值" + Extension.T(Extension.P(K("maxHP").value, 100f)) + "，宠物攻击增加" + SN(Extension.T(Extension.P(K("attackPet").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("maxHP", -0.1f, true);
        SetRoleProperty("attackPet", 0.1f, false);
    }
}

public class Skill_E1011_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物格挡率增加" + SN(Extension.T(Extension.P(K("blockRatePet").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("blockRatePet", 0.3f, false);
    }
}

public class Skill_E1011_2 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物防御力增加" + SN(Extension.T(K("defensePet").value));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("defensePet", 40f, false);
    }
}

public class Skill_E1011_3 : Skill
{
    public override string valueTips
    {
        get
        {
            return "宠物最大生命值增加" + SN(Extension.T(Extension.P(K("maxHPPet").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("maxHPPet", 0.25f, false);
    }
}

public class Skill_E1012_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "格挡率增加" + SN(Extension.T(Extension.P(K("blockRate").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("blockRate", 0.1f, true);
    }
}

public class Skill_E1012_2 : Skill
{
    public override string valueTips
    {
        get
        {
            return "防御力增加" + SN(Extension.T(K("defense").value));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("defense", 40f, false);
    }
}

public class Skill_E1012_3 : Skill
{
    public override string valueTips
    {
        get
        {
            return "最大生命值增加" + SN(Extension.T(Extension.P(K("maxHP").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("maxHP", 0.3f, true);
    }
}

/// <summary>
/// Boosts fire by 0.35 and cuts the other three damage types by 0.10 each. The tooltip prints only
/// iceAttack as the shared penalty, so changing one of the three penalties alone would make the
/// text wrong for the others. E1014 to E1016 follow the same pattern, each with a different boosted
/// element and a different penalised key shown.
/// </summary>
public class Skill_E1013_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "火焰伤害增加" + SN(Extension.T(Extension.P(K("fireAttack").value, 100f))) + "，冰霜、闪电、物理伤害" + SN(Extension.T(Extension.P(K("iceAttack").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("fireAttack", 0.35f, false);
        SetRoleProperty("iceAttack", -0.10f, false);
        SetRoleProperty("thunderAttack", -0.10f, false);
        SetRoleProperty("physicalAttack", -0.10f, false);
    }
}

public class Skill_E1014_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "冰霜伤害增加" + SN(Extension.T(Extension.P(K("iceAttack").value, 100f))) + "，闪电、火焰、物理伤害" + SN(Extension.T(Extension.P(K("fireAttack").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("iceAttack", 0.35f, false);
        SetRoleProperty("fireAttack", -0.10f, false);
        SetRoleProperty("thunderAttack", -0.10f, false);
        SetRoleProperty("physicalAttack", -0.10f, false);
    }
}

public class Skill_E1015_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "闪电伤害增加" + SN(Extension.T(Extension.P(K("thunderAttack").value, 100f))) + "，冰霜、火焰、物理伤害" + SN(Extension.T(Extension.P(K("iceAttack").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("thunderAttack", 0.35f, false);
        SetRoleProperty("iceAttack", -0.10f, false);
        SetRoleProperty("fireAttack", -0.10f, false);
        SetRoleProperty("physicalAttack", -0.10f, false);
    }
}

public class Skill_E1016_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "物理伤害增加" + SN(Extension.T(Extension.P(K("physicalAttack").value, 100f))) + "，冰霜、闪电、火焰伤害" + SN(Extension.T(Extension.P(K("iceAttack").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("physicalAttack", 0.35f, false);
        SetRoleProperty("iceAttack", -0.10f, false);
        SetRoleProperty("thunderAttack", -0.10f, false);
        SetRoleProperty("fireAttack", -0.10f, false);
    }
}

public class Skill_E1017_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "最大生命值" + Extension.T(Extension.P(K("maxHP").value, 100f)) + "，攻击增加" + SN(Extension.T(Extension.P(K("attack").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("maxHP", -0.1f, true);
        SetRoleProperty("attack", 0.3f, true);
    }
}

/// <summary>
/// Defense is a flat +60 with the false flag, while attack is a -5% change with the true flag. The
/// two tooltip figures are formatted differently for that reason.
/// </summary>
public class Skill_E1017_2 : Skill
{
    public override string valueTips
    {
        get
        {
            return "攻击力" + Extension.T(Extension.P(K("attack").value, 100f)) + "，防御增加" + SN(Extension.T(K("defense").value));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("attack", -0.05f, true);
        SetRoleProperty("defense", 60f, false);
    }
}

public class Skill_E1018_1 : Skill
{
    public override string valueTips
    {
        get
        {
            return "最大生命值" + Extension.T(Extension.P(K("maxHP").value, 100f)) + "，暴击伤害增加" + SN(Extension.T(Extension.P(K("criticalDamage").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("maxHP", -0.1f, true);
        SetRoleProperty("criticalDamage", 0.5f, true);
    }
}

public class Skill_E1018_2 : Skill
{
    public override string valueTips
    {
        get
        {
            return "攻击力" + Extension.T(Extension.P(K("attack").value, 100f)) + "，最大生命值增加" + SN(Extension.T(Extension.P(K("maxHP").value, 100f)));
        }
    }
    protected override void PropertyHandle()
    {
        SetRoleProperty("attack", -0.1f, true);
        SetRoleProperty("maxHP", 0.3f, true);
    }
}

/// <summary>
/// Same draw and fallback as Skill_E1003_2's sibling E1003_3: a draw with "2", and one redraw with
/// "1" if the result is "S1000000".
/// </summary>
public class Skill_E1019_1 : Skill
{
    public static string Name => "随机获得1个稀有神器";
    public override string valueTips => "随机获得1个稀有神器";

    protected override void PropertyHandle()
    {
        this.disposable = true;
    }

    protected override void UseHandle()
    {
        string randomArtifact = SkillManager.GetRandomArtifact("2");
        if (randomArtifact == "S1000000")
        {
            randomArtifact = SkillManager.GetRandomArtifact("1");
        }
        this.player.skillArtifactController.AddSkill(randomArtifact, 1, -1, default(System.Numerics.BigInteger));
    }
}

/// <summary>
/// Grants one pet drawn uniformly from PetManager.GetPetList(4). An empty list makes the index 0
/// throw. E1020_2 does the same with star level 3.
/// </summary>
public class Skill_E1020_1 : Skill
{
    public static string Name => "随机获得1个4星宠物";
    public override string valueTips => "随机获得1个4星宠物";

    protected override void PropertyHandle()
    {
        this.disposable = true;
    }

    protected override void UseHandle()
    {
        var list = PetManager.GetPetList(4);
        Singleton<PlayerManager>.Instance.AddPet(list[UnityEngine.Random.Range(0, list.Count)], 1);
    }
}
public class Skill_E1020_2 : Skill
{
    public static string Name => "随机获得1个3星宠物";
    public override string valueTips => "随机获得1个3星宠物";

    protected override void PropertyHandle()
    {
        this.disposable = true;
    }

    protected override void UseHandle()
    {
        var list = PetManager.GetPetList(3);
        Singleton<PlayerManager>.Instance.AddPet(list[UnityEngine.Random.Range(0, list.Count)], 1);
    }
}

public class Skill_E1021_1 : Skill
{
    public static string Name => "随机获得2个1星宠物";
    public override string valueTips => "随机获得2个1星宠物";

    protected override void PropertyHandle()
    {
        this.disposable = true;
    }

    protected override void UseHandle()
    {
        // The list is filled from star level 1 to match the name; two independent draws
        // may return the same pet.
        var list = PetManager.GetPetList(1);
        for (var i = 0; i < 2; i++)
        {
            Singleton<PlayerManager>.Instance.AddPet(list[UnityEngine.Random.Range(0, list.Count)], 1);
        }
    }
}
/// <summary>
/// Two independent draws from card1List, each created at level 1 and queued together in one
/// AddTodoSkill call, so duplicates are possible.
/// </summary>
public class Skill_E1021_2 : Skill
{
    public static string Name => "随机获得2个1级1星技能";
    public override string valueTips => "随机获得2个1级1星技能";

    protected override void PropertyHandle()
    {
        this.disposable = true;
    }

    protected override void UseHandle()
    {
        List<Skill> list = new List<Skill>();
        for (int i = 0; i < 2; i++)
        {
            string id = SkillManager.card1List[UnityEngine.Random.Range(0, SkillManager.card1List.Count)];
            list.Add(SkillManager.CreateSkill(id, 1));
        }
        Singleton<PlayerManager>.Instance.AddTodoSkill(list);
    }
}

/// <summary>
/// 复活技能
/// </summary>
public class Skill_H100000 : Skill
{
    /// <summary>
    /// Holds the HurtData passed to OnDyingSelf so that UseHandle can zero its attack. Here Use is
    /// only triggered from OnDyingSelf, which sets this field first.
    /// </summary>
    private HurtData data;
    public static string Name { get { return "复活"; } }
    public override string valueTips
    {
        get { return "复活"; }
    }

    /// <summary>
    /// "time" is the invincibility buff's duration, "pr" is the chance passed to Extension.R, and
    /// "rate" is the fraction of max HP and MP restored on revival.
    /// </summary>
    protected override void PropertyHandle()
    {
        K("time").baseValue = 2;
        K("pr").baseValue = 0.5f;
        K("rate").baseValue = 0.5f;
    }
    /// <summary>
    /// Does nothing unless the main body is already flagged dying.
    /// </summary>
    protected override void OnDyingSelf(HurtData data)
    {
        if (!role.mainBody.dying)
            return;
        this.data = data;
        Use();
    }
    protected override void UseHandle()
    {
        // When the roll fails, UseHandle returns without touching HP, buffs or the game state.
        if (Extension.R(K("pr").value))
        {
            // Before the ad opens, the game is paused, the incoming hit's attack is zeroed, HP is
            // held at 1 and buffs are cleared. The role therefore waits at 1 HP while paused.
            MonoSingleton<SceneManager>.Instance.PauseGame();
            data.attack = 0;
            role.mainBody.SetHP(1);
            role.buffController.Clear(true);
            // The first callback resumes play, adds the invincibility buff, and then restores HP
            // and MP. For example, with mpMax 200 and rate 0.5, mp becomes 100. Only after that
            // does it clear dying. The last callback resumes play and kills the role.
            ADS.Open(delegate ()
            {
                MonoSingleton<SceneManager>.Instance.PlayGame();
                Buff buff = new Buff(this,K("time").value);
                buff.SetInvincibility();
                role.mainBody.buffController.AddBuff(buff);
                role.mainBody.SetHP(BigIntegerExtensions.M(role.mainBody.hpMax, K("rate").value));
                role.mpController.mp = role.mpController.mpMax * K("rate").value;
                role.mainBody.dying = false;
            }, "复活", null, delegate ()
            {
                MonoSingleton<SceneManager>.Instance.PlayGame();
                role.Dead();
            });
        }
    }
}
/// <summary>
/// M110011：发射技能
/// </summary>
public class Skill_M110011 : Skill
{
    public static string Name { get { return "发射"; } }
    public override string valueTips
    {
        get { return "发射"; }
    }

    /// <summary>
    /// Every Transform under the role, including the role itself, as returned by
    /// GetComponentsInChildren.
    /// </summary>
    Transform[] list;
    /// <summary>
    /// Returns early when there is no role. Otherwise it attaches a shooter to each child named
    /// "ShootPart". A part that already has an FSM110011 is left untouched, so repeat calls neither
    /// duplicate nor reconfigure it.
    /// </summary>
    protected override void PropertyHandle()
    {
        if (role == null)
            return;
        list = role.GetComponentsInChildren<Transform>();
        foreach (Transform item in list)
        {
            if (item.name == "ShootPart")
            {
                FSM110011 fSM11011 = item.gameObject.GetComponent<FSM110011>();
                if (fSM11011 == null)
                {
                    fSM11011 = item.gameObject.AddComponent<FSM110011>();
                    fSM11011.min = 3;
                    fSM11011.max = 6;
                    fSM11011.skill = this;
                    fSM11011.part = item;
                }
            }
        }
    }
    /// <summary>
    /// Fires at the player at random intervals. The fields are assigned right after AddComponent,
    /// before the first Update runs.
    /// </summary>
    private class FSM110011 : MonoBehaviour
    {
        public Transform part;
        public float min;
        public float max;
        public Skill skill;

        private float shoottime;
        private float ctime;

        /// <summary>
        /// A shoottime of 0 means no interval has been picked yet. The float Random.Range(3, 6)
        /// picks a value between 3 and 6 seconds, and ctime accumulates frame time until it passes
        /// that value.
        /// </summary>
        private void Update()
        {
            if (skill == null)
                return;
            if (shoottime == 0)
            {
                shoottime = UnityEngine.Random.Range(min, max);
            }
            ctime += Time.deltaTime;
            if(ctime> shoottime)
            {
                Shoot();
            }
        }


        /// <summary>
        /// Resets the timer and picks the next interval before firing. The shot starts from the
        /// part's world position and aims at the player's effectPoint raised by 230, plus an x
        /// offset from -50 up to 49. If attackController is not a ShootBulletController, the "as"
        /// cast yields null and the call throws.
        /// </summary>
        private void Shoot()
        {
            ctime = 0;
            shoottime = UnityEngine.Random.Range(min, max);
            Vector3 shootPoint = part.transform.parent.TransformPoint(part.transform.localPosition);
            (skill.role.attackController as ShootBulletController).ShootRayHandle(Singleton<PlayerManager>.Instance.player.mainBody.effectPoint + new Vector3(UnityEngine.Random.Range(-50, 50),230,0),shootPoint,600);
        }
        /// <summary>
        /// The component destroys itself whenever it is disabled. A later PropertyHandle would then
        /// find no FSM110011 and attach a fresh one.
        /// </summary>
        private void OnDestroy()
        {
            Destroy(this);
        }
        private void OnDisable()
        {
            Destroy(this);
        }
    }
}
/// <summary>
/// M110021  向上喷射
/// </summary>
public class Skill_M110021 : Skill
{
    public static string Name { get { return "向上喷射"; } }
    public override string valueTips
    {
        get { return string.Format("向上喷射,造成{0}攻击伤害。冷却:{1}秒", Extension.P(K("AttackRate").value, 100f), K(K_Cooldown).value); }
    }
    private GameObject effect;
    protected override void PropertyHandle()
    {
        // Used automatically after a 3-second delay, with a cooldown of 2 and an AttackRate of 2.
        // The cycle fields make CycleLoop run for the configured cycles.
        autoUseDelayTime = 3;
        autoUse = true;
        K(K_Cooldown).baseValue = 2;
        K("AttackRate").baseValue = 2;
        K("Radius").baseValue = 1;

        cycleCount = 10;
        cycleTime = 6;
        isCycleLoop = true;
    }

    /// <summary>
    /// Each call takes 0.1 off the cooldown base, so ten calls bring 2 down to 1. Nothing in this
    /// class bounds it from below.
    /// </summary>
    protected override void CycleLoop()
    {
        K(K_Cooldown).baseValue -= 0.1f;
    }

    /// <summary>
    /// Spawns the effect under skillRect and puts a GameProp on its CircleCollider2D child. The
    /// spawn point is the role's position plus the localPosition of its "Skill_M110021" child, both
    /// taken in the parent's space, then converted into skillRect's local space. A missing collider
    /// or child throws. The prop lasts 0.8 seconds, and its destroy event removes the listeners and
    /// destroys the effect.
    /// </summary>
    protected override void UseHandle()
    {
        effect = ObjectProp.Instantiate("Effect/Skill/Boss/b1002/b1002_1", skillRect, "");
        GameProp gameProp =effect.GetComponentInChildren<CircleCollider2D>().gameObject.AddComponent<GameProp>();
        Vector3 worldPos = role.transform.parent.TransformPoint(role.transform.localPosition + role.transform.Find("Skill_M110021").localPosition);
        Vector3 pos = skillRect.transform.InverseTransformPoint(worldPos);
        effect.transform.localPosition = pos;
        effect.transform.localEulerAngles = Vector3.zero;
        gameProp.onTriggerEnter.AddListener(OnPropTriggerEnter);
        gameProp.StartContinueTime(0.8f);
        gameProp.onDestroy.AddListener(EffectDeadHandle);
    }
    /// <summary>
    /// Damage is computed from the role's attack scaled by AttackRate at the moment of each hit,
    /// not at use time, so attack changes during the 0.8 seconds still apply.
    /// </summary>
    protected System.Numerics.BigInteger m_ContinueAttack
    {
        get { return BigIntegerUtils.Multiply(role.property.attack.bigValue, K("AttackRate").value); }
    }
    protected float m_ContinueCriticalChance
    {
        get { return role.property.criticalChance.value; }
    }
    protected float m_ContinueCriticalDamage
    {
        get { return role.property.criticalDamage.value; }
    }
    private void EffectDeadHandle(GameProp prop)
    {
        prop.onTriggerEnter.RemoveAllListeners();
        prop.onDestroy.RemoveAllListeners();
        UnityEngine.Object.Destroy(effect);
    }
    /// <summary>
    /// Hurts only colliders that carry a Body and pass IsAttackLayer, once per trigger entry.
    /// </summary>
    private void OnPropTriggerEnter(GameProp prop, Collider2D collider)
    {
        Body body = collider.GetComponent<Body>();
        if (body && IsAttackLayer(body.gameObject))
        {
            Hurt(body, m_ContinueAttack, m_ContinueCriticalChance, m_ContinueCriticalDamage);
        }
    }
}
/// <summary>
/// 刷怪技能
/// </summary>
public class Skill_M110022 : Skill
{
    public static string Name { get { return "刷怪"; } }
    public override string valueTips
    {
        get { return "刷怪"; }
    }
    /// <summary>
    /// Every 3 seconds the skill is used automatically and starts a wave of 10 monsters, one per
    /// HitInterval second.
    /// </summary>
    protected override void PropertyHandle()
    {
        autoUse = true;
        K(K_Cooldown).baseValue = 3;
        K("HitInterval").baseValue = 1;
        K("MonsterCount").baseValue = 10;

        this.currentTime = 0F;
        this.currentCount = 0F;
    }
    /// <summary>
    /// Set by UseHandle and cleared by Loop after the last spawn of a wave. A Use during a wave
    /// only sets it again, and the current count carries on.
    /// </summary>
    private bool @add;
    protected override void UseHandle()
    {
        this.@add = true;
    }
    private float currentTime;
    private float currentCount;
    /// <summary>
    /// Each frame while a wave runs, time accumulates. When it reaches HitInterval, one monster
    /// "493" is spawned at the "Skill_M110021" child, converted into monsterRange space. The timer
    /// is then reset to 0, so any overshoot is dropped. With interval 1 and count 10, a wave lasts
    /// about ten seconds.
    /// </summary>
    protected override void Loop()
    {
        if (this.@add)
        {
            currentTime += Time.deltaTime;
            if (currentTime >= K("HitInterval").value)
            {
                Vector3 worldPos = role.transform.parent.TransformPoint(role.transform.localPosition + role.transform.Find("Skill_M110021").localPosition);
                Vector3 pos = scene.monsterRange.transform.InverseTransformPoint(worldPos);
                scene.sceneController.AddMonster("493", pos,false);
                currentCount += 1;
                if (this.currentCount >= K("MonsterCount").value)
                {
                    this.currentCount = 0;
                    this.@add = false;
                }
                currentTime = 0F;
            }
        }
    }
}
/// <summary>
/// 刷怪
/// </summary>
public class Skill_M110031 : Skill
{
    public static string Name { get { return "刷怪"; } }
    public override string valueTips
    {
        get { return "刷怪"; }
    }
    protected override void PropertyHandle()
    {
        autoUse = true;
        K(K_Cooldown).baseValue = 7;
    }

    /// <summary>
    /// Adds monster "644" at the origin, then lets the current scene's RandomBottom reposition it.
    /// The null check skips that step if no monster was created.
    /// </summary>
    protected override void UseHandle()
    {
        Monster monster = scene.sceneController.AddMonster("644", Vector3.zero, false);
        if (monster != null)
        {
            MonoSingleton<MissionManager>.Instance.currentScene.sceneController.RandomBottom(monster.transform);
        }
    }
}
