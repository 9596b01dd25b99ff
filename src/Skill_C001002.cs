/*
 * Defines fire skills that raise the owner's "fireAttack" role property and, on every attack hit,
 * put a timed burning buff on the struck body. The burning strength is AttackRate applied to the
 * "burning" value, with 0.5f as the second argument in every class here. Skill_C001008 adds a flat
 * "criticalDamage" property. Skill_C001014 raises the numbers, and its four subclasses run its
 * setup first, then set fire attack, critical damage and time again.
 */
using System.Collections.Generic;

public class Skill_C001002 : Skill
{
    public static string Name { get { return "Skill_C001002_Name".L(); } }
    public override string valueTips { get { return "Skill_C001002_Tip".L(hurtElement.E, K("fireAttack").value.P(100).T(), Buff.E(BuffEffectType.Burning), K("time").value.T()); } }
    /// <summary>
    /// A new list of four unit ids is built on every read.
    /// </summary>
    protected override List<string> unitStorehouse { get { var list = new List<string>(); list.Add("U001041"); list.Add("U001042"); list.Add("U001043"); list.Add("U001044"); return list; } }
    protected override void PropertyHandle()
    {
        // Level 3 gives 3 * 0.01 + 0.05 = 0.08.
        SetRoleProperty("fireAttack", level * 0.01f + 0.05f, false);
        K("time").baseValue = 5;
        K("burning").baseValue = 0.2f;
    }
    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("time").value);
        // Every hit from this skill builds a buff with the same uniqueID-based id.
        buff.id = uniqueID + "_" + id;
        buff.SetBurning(AttackRate(K("burning").value), 0.5f);
        data.sufferBody.buffController.AddBuff(buff);
    }
}
public class Skill_C001008 : Skill
{
    public static string Name { get { return "Skill_C001008_Name".L(); } }
    public override string valueTips { get { return "Skill_C001008_Tip".L(hurtElement.E, K("fireAttack").value.P(100).T(), K("criticalDamage").value.P(100).T(), Buff.E(BuffEffectType.Burning), K("time").value.T()); } }
    protected override List<string> unitStorehouse { get { var list = new List<string>(); list.Add("U001041"); list.Add("U001042"); list.Add("U001043"); list.Add("U001044"); return list; } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("fireAttack", level * 0.01f + 0.05f, false);
        // Unlike the level-scaled fire attack, critical damage is a flat 0.4 at every level.
        SetRoleProperty("criticalDamage", 0.4f, true);
        K("time").baseValue = 5;
        K("burning").baseValue = 0.2f;
    }
    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("time").value);
        buff.id = uniqueID + "_" + id;
        buff.SetBurning(AttackRate(K("burning").value), 0.5f);
        data.sufferBody.buffController.AddBuff(buff);
    }
}
/// <summary>
/// Overrides PropertyHandle without calling Skill_C001008's, so it sets every key itself; its hit
/// handler matches its parent's.
/// </summary>
public class Skill_C001014 : Skill_C001008
{
    public static string Name { get { return "Skill_C001014_Name".L(); } }
    public override string valueTips { get { return "Skill_C001014_Tip".L(hurtElement.E, K("fireAttack").value.P(100).T(), K("criticalDamage").value.P(100).T(), Buff.E(BuffEffectType.Burning), K("time").value.T()); } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("fireAttack", level * 0.01f + 0.15f, false);
        SetRoleProperty("criticalDamage", 0.8f, true);
        K("time").baseValue = 5;
        // None of the four subclasses reassign "burning", so all of them keep this 0.3.
        K("burning").baseValue = 0.3f;
    }
    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("time").value);
        buff.id = uniqueID + "_" + id;
        buff.SetBurning(AttackRate(K("burning").value), 0.5f);
        data.sufferBody.buffController.AddBuff(buff);
    }
}
public class Skill_C001021 : Skill_C001014
{
    public static string Name { get { return "Skill_C001021_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Runs Skill_C001014's setup so "burning" is 0.3 before fire attack and critical damage
        // are set again below.
        base.PropertyHandle();
        // Level 3 gives 3 * 0.02 + 0.25 = 0.31, with critical damage 1.2.
        SetRoleProperty("fireAttack", level * 0.02f + 0.25f, false);
        SetRoleProperty("criticalDamage", 1.2f, true);
        K("time").baseValue = 5;
    }
}
public class Skill_C001022 : Skill_C001014
{
    public static string Name { get { return "Skill_C001022_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("fireAttack", level * 0.02f + 0.5f, false);
        SetRoleProperty("criticalDamage", 1.5f, true);
        K("time").baseValue = 5;
    }
}
public class Skill_C001123 : Skill_C001014
{
    public static string Name { get { return "Skill_C001123_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 3 gives 3 * 0.03 + 0.5 = 0.59, with critical damage 2.
        SetRoleProperty("fireAttack", level * 0.03f + 0.5f, false);
        SetRoleProperty("criticalDamage", 2f, true);
        K("time").baseValue = 5;
    }
}
public class Skill_C001124 : Skill_C001014
{
    public static string Name { get { return "Skill_C001124_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 3 gives 3 * 0.04 + 0.5 = 0.62, with critical damage 2.5.
        SetRoleProperty("fireAttack", level * 0.04f + 0.5f, false);
        SetRoleProperty("criticalDamage", 2.5f, true);
        K("time").baseValue = 5;
    }
}
