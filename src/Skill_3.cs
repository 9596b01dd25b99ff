/*
 * On-hit subclasses each set a physicalAttack value and timings in PropertyHandle. In OnAttackHit
 * they always attach a repel buff to the body that was hit. Skill_C001012 and Skill_C001017 each
 * extend Skill directly and add a stun buff gated by R() on K("pr").value, and Skill_C001017 also
 * puts a negative defense on the repel buff. The four classes at the end extend Skill_C001017:
 * they call its PropertyHandle, overwrite physicalAttack, pr and defense with steeper formulas,
 * and reuse its OnAttackHit.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
/// <summary>
/// 角色技能属性
/// </summary>
public class Skill_C001006 : Skill
{
    public static new string Name { get { return Extension.L("Skill_C001006_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C001006_Tip", hurtElement.E, Extension.P(K("physicalAttack").value, 100f).T(), SN(Extension.P(K("pr").value, 100f))); } }

    /// <summary>
    /// A single unit id, unlike the four-id lists of the classes below.
    /// </summary>
    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U001061"); return list; } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("physicalAttack", (level * 0.01f + 0.05f), false);
        K("pr").baseValue = 0.05f;
        K("time").baseValue = 5;
    }
    protected override void OnAttackHit(HurtData data)
    {
        // The second Buff argument is K("time").value, 5 here, read again on each hit.
        Buff buff = new Buff(this, K("time").value);
        // The id is built only from uniqueID and id, so every hit from the same skill instance
        // produces a repel buff with the same id.
        buff.id = uniqueID + "_" + id + "_repel";
        buff.SetRepel(2f);
        data.sufferBody.buffController.AddBuff(buff);
    }
}


public class Skill_C001012 : Skill
{
    public static new string Name { get { return Extension.L("Skill_C001012_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C001012_Tip", hurtElement.E, Extension.P(K("physicalAttack").value, 100f).T(), SN(Extension.P(K("pr").value, 100f)), Buff.E(BuffEffectType.Repel), SN(Extension.P(K("pr").value, 100f)), Buff.E(BuffEffectType.Stun)); } }

    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U001061"); list.Add("U001062"); list.Add("U001063"); list.Add("U001064"); return list; } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("physicalAttack", (level * 0.01f + 0.05f), false);
        K("pr").baseValue = 0.07f;
        K("time").baseValue = 5;
        K("time1").baseValue = 2;
    }
    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("time").value);
        buff.id = uniqueID + "_" + id + "_repel";
        buff.SetRepel(2f);
        data.sufferBody.buffController.AddBuff(buff);
        // The repel is added on every hit. The stun, built with K("time1").value (2), is added
        // only when R() on K("pr").value returns true.
        if (K("pr").value.R())
        {
            Buff buff1 = new Buff(this, K("time1").value);
            buff1.id = uniqueID + "_" + id + "_Stun";
            buff1.SetStun();
            data.sufferBody.buffController.AddBuff(buff1);
        }
    }
}
public class Skill_C001017 : Skill
{
    public static new string Name { get { return Extension.L("Skill_C001017_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C001017_Tip", hurtElement.E, Extension.P(K("physicalAttack").value, 100f).T(), SN(Extension.P(K("pr").value, 100f)), Buff.E(BuffEffectType.Repel), SN(Extension.P(K("pr").value, 100f)), Buff.E(BuffEffectType.Stun), (K("defense").value).T()); } }

    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U001061"); list.Add("U001062"); list.Add("U001063"); list.Add("U001064"); return list; } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("physicalAttack", (level * 0.01f + 0.15f), false);
        K("pr").baseValue = 0.1f;
        K("time").baseValue = 5;
        K("time1").baseValue = 2;
        // Reads as -(level*10) - 10: level 3 gives -40, which SetDefense attaches to each repel
        // buff.
        K("defense").baseValue = -level*10-10;
    }
    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("time").value);
        buff.id = uniqueID + "_" + id + "_repel";
        buff.SetRepel(2f);
        // Defense is set on the repel buff before AddBuff, so it travels with that buff rather
        // than with a separate one.
        buff.SetDefense(K("defense").value);
        data.sufferBody.buffController.AddBuff(buff);
        if (K("pr").value.R())
        {
            Buff buff1 = new Buff(this, K("time1").value);
            buff1.id = uniqueID + "_" + id + "_Stun";
           buff1.SetStun();
            data.sufferBody.buffController.AddBuff(buff1);
        }
    }
}
public class Skill_C001025 : Skill_C001017
{
    public static new string Name { get { return Extension.L("Skill_C001025_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Runs after base, so these values replace Skill_C001017's. Level 3 gives physicalAttack
        // 0.31 and defense -55.
        SetRoleProperty("physicalAttack", (level * 0.02f + 0.25f), false);
        K("pr").baseValue = 0.15f;
        K("time").baseValue = 5;
        K("time1").baseValue = 2;
        K("defense").baseValue = -level * 15-10;
    }
}
public class Skill_C001026 : Skill_C001017
{
    public static new string Name { get { return Extension.L("Skill_C001026_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 3 gives physicalAttack 0.56 and defense -70. time and time1 are written with the
        // same 5 and 2 the base already set.
        SetRoleProperty("physicalAttack", (level * 0.02f + 0.5f), false);
        K("pr").baseValue = 0.2f;
        K("time").baseValue = 5;
        K("time1").baseValue = 2;
        K("defense").baseValue = -level * 20-10;
    }
}
public class Skill_C001127 : Skill_C001017
{
    public static new string Name { get { return Extension.L("Skill_C001127_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Same as Skill_C001026 except for the level factor 0.03: level 3 gives physicalAttack
        // 0.59.
        SetRoleProperty("physicalAttack", (level * 0.03f + 0.5f), false);
        K("pr").baseValue = 0.2f;
        K("time").baseValue = 5;
        K("time1").baseValue = 2;
        K("defense").baseValue = -level * 20-10;
    }
}
public class Skill_C001128 : Skill_C001017
{
    public static new string Name { get { return Extension.L("Skill_C001128_Name"); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level factor 0.04, so level 3 gives physicalAttack 0.62.
        SetRoleProperty("physicalAttack", (level * 0.04f + 0.5f), false);
        K("pr").baseValue = 0.2f;
        K("time").baseValue = 5;
        K("time1").baseValue = 2;
        K("defense").baseValue = -level * 20-10;
    }
}
