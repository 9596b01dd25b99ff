/*
 * Halo skills whose UpdateBuff builds a new halo buff lasting delTime, scales it by a head count
 * and adds it to the given BuffController. Skill_C025000 counts living allies, puts hp times that
 * count into the buff's maxHP and heals current HP by the growth of that bonus. Skill_C025002 and
 * its subclasses count battle pets instead and do no healing. The defense, blockRate, blockValue,
 * injuryFree and dodge keys reach the buff only when nonzero. From Skill_C025003 on, OnHurtSelf
 * also takes part of each hit off the holder and spreads it over the living allies.
 */
using System.Collections.Generic;
using System.Numerics;
using UnityEngine;

/// <summary>
/// 黑领结技能
/// </summary>
public class Skill_C025000 : HaloSkill
{
    public new static string Name
    {
        get
        {
            return L("Skill_C025000_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C025000_Tip", new string[1] { T(P(K("hp").value)) });
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("U025000");
            result.Add("U025001");
            result.Add("U025002");
            result.Add("U025003");
            result.Add("U025004");
            result.Add("U025005");
            return result;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("hp").baseValue = 0.001f * level + 0.05f;
        K("defense").baseValue = 0;
        K("blockRate").baseValue = 0;
        K("blockValue").baseValue = 0;
        K("injuryFree").baseValue = 0;
        K("dodge").baseValue = 0;
        K(haloType).baseValue = 1f;
    }

    /// <summary>
    /// Bonus factor granted by the previous update. It starts at 0, so the first update heals the
    /// full bonus.
    /// </summary>
    float hpGiven;

    protected override void UpdateBuff(BuffController buffController)
    {
        List<Body> list = MissionManager.GetAllSurvivalAlly(false);
        // With no living allies, count is 0: maxHP is 0, Max clamps the heal to 0, and hpGiven
        // resets to 0.
        int count = list.Count;
        haloBuff = new Buff(this, delTime);
        // Adds current HP for the part of the max HP bonus that the last update did not give, so a
        // bonus that stays the same heals nothing.
        BigInteger hp = role.mainBody.hpMax.M(Mathf.Max(0, K("hp").value * count - hpGiven));
        // Stored after the heal is computed. For example, hp 0.06 with 3 allies gives 0.18 first;
        // a fourth ally then passes only 0.06 to hpMax.M. When an ally dies, the difference is
        // negative, so Max yields 0 and nothing is healed.
        hpGiven = K("hp").value * count;
        haloBuff.SetProperty("maxHP", K("hp").value * count, true);
        role.mainBody.SetHP(role.mainBody.hp + hp);
        if (K("defense").value != 0)
        {
            haloBuff.SetProperty("defense", K("defense").value * count);
        }
        if (K("blockRate").value != 0)
        {
            haloBuff.SetProperty("blockRate", K("blockRate").value * count, true);
        }
        if (K("blockValue").value != 0)
        {
            haloBuff.SetProperty("blockValue", K("blockValue").value * count, true);
        }
        if (K("injuryFree").value != 0)
        {
            haloBuff.SetProperty("injuryFree", K("injuryFree").value * count, true);
        }
        if (K("dodge").value != 0)
        {
            haloBuff.SetProperty("dodge", K("dodge").value * count, true);
        }
        buffController.AddBuff(haloBuff);
    }
}

/// <summary>
/// 剑客精神技能
/// </summary>
public class Skill_C025001 : Skill_C025000
{
	public new static string Name
	{
		get
		{
			return L("Skill_C025001_Name");
		}
	}

	protected override void PropertyHandle()
	{
		base.PropertyHandle();
		K("hp").baseValue = 0.001f * level + 0.06f;
	}
}

/// <summary>
/// 辅战精神技能
/// </summary>
public class Skill_C025002 : Skill_C025000
{
	public new static string Name
	{
		get
		{
			return L("Skill_C025002_Name");
		}
	}

	protected override void PropertyHandle()
	{
		base.PropertyHandle();
		K("hp").baseValue = 0.001f * level + 0.07f;
	}

    /// <summary>
    /// Counts battle pets instead of allies and, unlike Skill_C025000, neither heals current HP nor
    /// updates hpGiven.
    /// </summary>
    protected override void UpdateBuff(BuffController buffController)
    {
        List<Pet> list = MissionManager.GetBattlePet();
        int count = list.Count;
        haloBuff = new Buff(this, delTime);
        haloBuff.SetProperty("maxHP", K("hp").value * count, true);
        if (K("defense").value != 0)
        {
            haloBuff.SetProperty("defense", K("defense").value * count);
        }
        if (K("blockRate").value != 0)
        {
            haloBuff.SetProperty("blockRate", K("blockRate").value * count, true);
        }
        if (K("blockValue").value != 0)
        {
            haloBuff.SetProperty("blockValue", K("blockValue").value * count, true);
        }
        if (K("injuryFree").value != 0)
        {
            haloBuff.SetProperty("injuryFree", K("injuryFree").value * count, true);
        }
        if (K("dodge").value != 0)
        {
            haloBuff.SetProperty("dodge", K("dodge").value * count, true);
        }
        buffController.AddBuff(haloBuff);
    }
}

/// <summary>
/// 辅战精神技能
/// </summary>
public class Skill_C025003 : Skill_C025002
{
	public new static string Name
	{
		get
		{
			return L("Skill_C025003_Name");
		}
	}

    public override string valueTips
    {
        get
        {
            return L("Skill_C025003_Tip", base.valueTips, T(P(K("js").value)));
        }
    }

    protected override void PropertyHandle()
	{
		base.PropertyHandle();
		K("hp").baseValue = 0.001f * level + 0.08f;
        // Share of each incoming hit that OnHurtSelf moves to the allies; level 10 hp is 0.01 +
        // 0.08 = 0.09.
        K("js").baseValue = 0.4f;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        // The holder keeps data.attack minus a, and a is what the allies share below.
        BigInteger a = data.attack.M(K("js").value);
        data.attack -= a;
        List<Body> list = MissionManager.GetAllSurvivalAlly(false);
        // If no allies survive, a is not dealt to anyone and the holder still takes only the
        // reduced hit.
        if (list.Count > 0)
        {
            // What is split is the redirected part (400 in the example).
            // Integer division drops the remainder, e.g. 400 / 7 = 57 each.
            a = a / list.Count;
            foreach (var item in list)
            {
                // Each share is passed with the original element, source and attacking role.
                item.Hurt(a, 0, 0, data.element, data.source, data.attackRole);
            }
        }
    }
}

/// <summary>
/// 辅战精神技能
/// </summary>
public class Skill_C025004 : Skill_C025003
{
	public new static string Name
	{
		get
		{
			return L("Skill_C025004_Name");
		}
	}

    public override string valueTips
    {
        get
        {
            // Wraps Skill_C025003's tip, which itself wraps the halo tip.
            return L("Skill_C025004_Tip", base.valueTips);
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("hp").baseValue = 0.001f * level + 0.09f;
        // Level 10 hp is 0.1. Skill_C025005 raises js to 0.6, and Skill_C025006 to 0.7.
        K("js").baseValue = 0.5f;
    }
}

/// <summary>
/// 辅战精神技能
/// </summary>
public class Skill_C025005 : Skill_C025004
{
	public new static string Name
	{
		get
		{
			return L("Skill_C025005_Name");
		}
	}

    public override string valueTips
    {
        get
        {
            return L("Skill_C025005_Tip", base.valueTips);
        }
    }
    protected override void PropertyHandle()
	{
		base.PropertyHandle();
		K("hp").baseValue = 0.001f * level + 0.1f;
        K("js").baseValue = 0.6f;
    }
}

/// <summary>
/// 辅战精神技能
/// </summary>
public class Skill_C025006 : Skill_C025004
{
	/// <summary>
	/// Extends Skill_C025004, not Skill_C025005, so its tip and values build on Skill_C025004.
	/// </summary>
	public new static string Name
	{
		get
		{
			return L("Skill_C025006_Name");
		}
	}
    public override string valueTips
    {
        get
        {
            return L("Skill_C025006_Tip", base.valueTips);
        }
    }
    protected override void PropertyHandle()
	{
		base.PropertyHandle();
		K("hp").baseValue = 0.001f * level + 0.11f;
        K("js").baseValue = 0.7f;
    }
}
