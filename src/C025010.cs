/*
 * Halo skills that count living allies and add a new buff lasting delTime. The buff's physical,
 * ice, fire and thunder attack are each set to a per-ally value times that count. All four
 * per-ally values follow one curve: a per-level step divided by rate, times level, plus 0.01.
 * Subclasses call base first and then overwrite the four values with a larger step.
 */
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;

/// <summary>
/// 黑领结技能
/// </summary>
public class Skill_C025010 : HaloSkill
{
    public new static string Name
    {
        get
        {
            return L("Skill_C025010_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C025010_Tip", new string[1] { T(P(K("p").value)) });
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("U025010");
            result.Add("U025011");
            result.Add("U025012");
            result.Add("U025013");
            return result;
        }
    }

    /// <summary>
    /// Divides the per-level step. With 5, Skill_C025010 at level 10 gives 0.01 / 5 × 10 + 0.01 =
    /// 0.03.
    /// </summary>
    protected float rate = 5;

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("p").baseValue = 0.01f / rate * level + 0.01f;
        K("f").baseValue = 0.01f / rate * level + 0.01f;
        K("i").baseValue = 0.01f / rate * level + 0.01f;
        K("t").baseValue = 0.01f / rate * level + 0.01f;
        // Set after the four curves, following the same pattern as Skill_C025000.
        K(haloType).baseValue = 1f;
    }

    protected override void UpdateBuff(BuffController buffController)
    {
        List<Body> list = MissionManager.GetAllSurvivalAlly(false);
        // With no living allies, count is 0 and all four attack properties become 0.
        int count = list.Count;
        haloBuff = new Buff(this, delTime);
        // For example, 0.03 with 4 allies gives 0.12 per element. Key p goes to physicalAttack, i
        // to iceAttack, f to fireAttack and t to thunderAttack.
        haloBuff.SetProperty("physicalAttack", K("p").value * count);
        haloBuff.SetProperty("iceAttack", K("i").value * count);
        haloBuff.SetProperty("fireAttack", K("f").value * count);
        haloBuff.SetProperty("thunderAttack", K("t").value * count);
        buffController.AddBuff(haloBuff);
    }
}

/// <summary>
/// 黑领结技能
/// </summary>
public class Skill_C025011 : Skill_C025010
{
    public new static string Name
    {
        get
        {
            return L("Skill_C025011_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 10 gives 0.015 / 5 × 10 + 0.01 = 0.04 for each element.
        K("p").baseValue = 0.015f / rate * level + 0.01f;
        K("f").baseValue = 0.015f / rate * level + 0.01f;
        K("i").baseValue = 0.015f / rate * level + 0.01f;
        K("t").baseValue = 0.015f / rate * level + 0.01f;
    }
}

/// <summary>
/// 黑领结技能
/// </summary>
public class Skill_C025012 : Skill_C025010
{
    public new static string Name
    {
        get
        {
            return L("Skill_C025012_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 10 gives 0.02 / 5 × 10 + 0.01 = 0.05; a subclass that changes rate changes all
        // four values.
        K("p").baseValue = 0.02f / rate * level + 0.01f;
        K("f").baseValue = 0.02f / rate * level + 0.01f;
        K("i").baseValue = 0.02f / rate * level + 0.01f;
        K("t").baseValue = 0.02f / rate * level + 0.01f;
    }
}
