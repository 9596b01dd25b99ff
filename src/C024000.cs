/*
 * Coin skills that add gold to MissionManager.Instance.goldPool in OnMonsterDead. Skill_C024000
 * and its five subclasses differ only in their K_MonsterDeadPR curve and keep "gold" at 1, so the
 * inherited OnMonsterDead adds one gold each time it runs. Skill_C024006 sets K_MonsterDeadPR to 1
 * and, on every death, checks pr1 and pr2 separately. It adds 1 gold when the pr1 check passes and
 * 2 gold when the pr2 check passes.
 */
using System.Numerics;
using UnityEngine;

/// <summary>
/// 一枚钢镚技能
/// </summary>
public class Skill_C024000 : Skill
{
    public new static string Name
    {
        get
        {
            return L("Skill_C024000_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C024000_Tip", new string[2] { T(P(K(K_MonsterDeadPR).value)), T(K("gold").value) });
        }
    }

    protected override void PropertyHandle()
    {
        // Level 10 gives 0.01. baseValueMax is set to 1 in this class and in every subclass.
        K(K_MonsterDeadPR).baseValue = 0.001f * level;
        K(K_MonsterDeadPR).baseValueMax = 1f;
        K("gold").baseValue = 1;
    }

    protected override void OnMonsterDead(HurtData data)
    {
        // The float is cast to int, so a gold value of 1.9 would add 1.
        MissionManager.Instance.goldPool += (int)K("gold").value;
    }
}

/// <summary>
/// 全知的钢镚技能
/// </summary>
public class Skill_C024001 : Skill_C024000
{
    public new static string Name
    {
        get
        {
            return L("Skill_C024001_Name");
        }
    }

    protected override void PropertyHandle()
    {
        // Does not call base.PropertyHandle and sets all three keys itself; level 10 gives 0.013.
        K(K_MonsterDeadPR).baseValue = 0.0012f * level + 0.001f;
        K(K_MonsterDeadPR).baseValueMax = 1f;
        K("gold").baseValue = 1;
    }
}

/// <summary>
/// 至贵的钢镚技能
/// </summary>
public class Skill_C024002 : Skill_C024000
{
    public new static string Name
    {
        get
        {
            return L("Skill_C024002_Name");
        }
    }

    protected override void PropertyHandle()
    {
        // Level 10 gives 0.015 + 0.001 = 0.016.
        K(K_MonsterDeadPR).baseValue = 0.0015f * level + 0.001f;
        K(K_MonsterDeadPR).baseValueMax = 1f;
        K("gold").baseValue = 1;
    }
}

/// <summary>
/// 大富翁技能
/// </summary>
public class Skill_C024003 : Skill_C024000
{
    public new static string Name
    {
        get
        {
            return L("Skill_C024003_Name");
        }
    }

    protected override void PropertyHandle()
    {
        // Level 10 gives 0.02 + 0.002 = 0.022.
        K(K_MonsterDeadPR).baseValue = 0.002f * level + 0.002f;
        K(K_MonsterDeadPR).baseValueMax = 1f;
        K("gold").baseValue = 1;
    }
}

/// <summary>
/// 幸运儿技能
/// </summary>
public class Skill_C024004 : Skill_C024000
{
    public new static string Name
    {
        get
        {
            return L("Skill_C024004_Name");
        }
    }

    protected override void PropertyHandle()
    {
        // Level 10 gives 0.03 + 0.003 = 0.033.
        K(K_MonsterDeadPR).baseValue = 0.003f * level + 0.003f;
        K(K_MonsterDeadPR).baseValueMax = 1f;
        K("gold").baseValue = 1;
    }
}

/// <summary>
/// 财神技能
/// </summary>
public class Skill_C024005 : Skill_C024000
{
    public new static string Name
    {
        get
        {
            return L("Skill_C024005_Name");
        }
    }

    protected override void PropertyHandle()
    {
        // Level 10 gives 0.04 + 0.004 = 0.044.
        K(K_MonsterDeadPR).baseValue = 0.004f * level + 0.004f;
        K(K_MonsterDeadPR).baseValueMax = 1f;
        K("gold").baseValue = 1;
    }
}

/// <summary>
/// 财运亨通技能
/// </summary>
public class Skill_C024006 : Skill
{
    public new static string Name
    {
        get
        {
            return L("Skill_C024006_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C024006_Tip", T(P(K("pr1").value)), T(K("gold1").value), T(P(K("pr2").value)), T(K("gold2").value));
        }
    }

    protected override void PropertyHandle()
    {
        K(K_MonsterDeadPR).baseValue = 1;
        // Level 10 gives pr1 0.044 and pr2 0.011.
        K("pr1").baseValue = 0.004f * level + 0.004f;
        K("pr2").baseValue = 0.001f * level + 0.001f;
        K("pr1").baseValueMax = 1f;
        K("pr2").baseValueMax = 1f;
        K("gold1").baseValue = 1;
        K("gold2").baseValue = 2;
    }

    protected override void OnMonsterDead(HurtData data)
    {
        // The two checks are independent, so one death can pass both and add 3 gold.
        if (K("pr1").value.R())
        {
            MissionManager.Instance.goldPool += (int)K("gold1").value;
        }
        if (K("pr2").value.R())
        {
            MissionManager.Instance.goldPool += (int)K("gold2").value;
        }
    }
}
