/*
 * Skills that either change data.attack on hits against high-grade targets or stack a growing
 * "sufferAttack" value on each body they hit. Skill_C020001 checks the target's grade.
 * Skill_C020002 keeps a single buff per target: on every hit it removes that buff and adds a new
 * one holding the summed value. Skill_C020101 and its subclasses keep that stacking and add their
 * own grade check, which uses a separate key, AttackRate1. Each of those subclasses calls
 * base.PropertyHandle first and then overwrites keys, so the last assignment wins.
 */
using System.Collections.Generic;
using System.Numerics;
/// <summary>
/// 自爆小怪赠送技能之一
/// </summary>
public class Skill_C020001 : Skill
{
    public new static string Name
    {
        get
        {
            return L("Skill_C020001_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C020001_Tip", new string[1] { SN(P(K("AttackRate").value)) });
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("U020000");
            return result;
        }
    }

    protected override void PropertyHandle()
    {
        // At level 10 this gives 0.01 × 10 + 0.5 = 0.6.
        K("AttackRate").baseValue = level * 0.01f + 0.5f;
    }

    protected override void OnHurtEnemy(HurtData data)
    {
        // Only a suffering body whose role grade is 4 or higher gets data.attack changed; lower
        // grades leave the hit as it was.
        if ((data.sufferBody.role as Monster).grade >= 4)
        {
            // With the level 10 value of 0.6, the factor passed to M is 1.6.
            data.attack = data.attack.M(1 + K("AttackRate").value);
        }
    }
}

/// <summary>
/// 自爆小怪赠送技能之二
/// </summary>
public class Skill_C020002 : Skill
{
    public new static string Name
    {
        get
        {
            return L("Skill_C020002_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C020002_Tip", new string[1] { T(P(K("AttackRate").value)) });
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("U020001");
            return result;
        }
    }

    protected override void PropertyHandle()
    {
        K(K_AttackHitPR).baseValue = 1;
        // Each hit adds this step to the stored total; level 10 gives 0.001 + 0.005 = 0.006.
        K("AttackRate").baseValue = level * 0.0001f + 0.005f;
    }

    protected override void OnAttackHit(HurtData data)
    {
        // The buff id joins uniqueID and id, so one skill instance keeps at most one such buff per
        // target and finds it again on the next hit.
        Buff buff = data.sufferBody.buffController.GetBuff(uniqueID + "_" + id);
        if (buff == null)
        {
            buff = new Buff(this, 9999);
            buff.id = uniqueID + "_" + id;
            buff.SetProperty("sufferAttack", K("AttackRate").value);
            data.sufferBody.buffController.AddBuff(buff);
        }
        else
        {
            // Later hits read the stored total, remove the old buff and add a new one holding the
            // total plus one step. For example, three hits at 0.006 leave 0.018.
            float attack = buff.GetProperty("sufferAttack");
            data.sufferBody.buffController.RemoveBuff(buff);
            buff = new Buff(this, 9999);
            buff.id = uniqueID + "_" + id;
            buff.SetProperty("sufferAttack", attack + K("AttackRate").value);
            data.sufferBody.buffController.AddBuff(buff);
        }
    }
}

public class Skill_C020101 : Skill_C020002
{
    public new static string Name
    {
        get
        {
            return L("Skill_C020101_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C020101_Tip", new string[2] { base.valueTips, SN(P(K("AttackRate1").value)) });
        }
    }
    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> result = new List<string>();
            result.Add("U020001");
            result.Add("U020002");
            return result;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("AttackRate1").baseValue = level * 0.01f + 0.25f;
    }

    /// <summary>
    /// Uses the same grade check as Skill_C020001 but with AttackRate1, because AttackRate here is
    /// already the per-hit stacking step inherited from Skill_C020002.
    /// </summary>
    protected override void OnHurtEnemy(HurtData data)
    {
        if (data.sufferBody.role.grade >= 4)
        {
            data.attack = data.attack.M(1 + K("AttackRate1").value);
        }
    }
}

public class Skill_C020102 : Skill_C020101
{
    public new static string Name
    {
        get
        {
            return L("Skill_C020102_Name");
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 10 gives 0.15 + 0.35 = 0.5, replacing the parent's 0.35.
        K("AttackRate1").baseValue = level * 0.015f + 0.35f;
    }
}

public class Skill_C020103 : Skill_C020101
{
    public new static string Name
    {
        get
        {
            return L("Skill_C020103_Name");
        }
    }

    /// <summary>
    /// This class extends Skill_C020101, not Skill_C020102. At level 10 it gives AttackRate1 0.65
    /// and a per-hit step of 0.001 + 0.008 = 0.009.
    /// </summary>
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("AttackRate1").baseValue = level * 0.02f + 0.45f;
        K("AttackRate").baseValue = level * 0.0001f + 0.008f;
    }
}
