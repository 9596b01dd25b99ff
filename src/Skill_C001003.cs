/*
 * Defines thunder skills that raise the owner's "thunderAttack" role property and, on an attack
 * hit, add a timed palsy buff to the struck body only when K("pr").value.R() is true. Each tier
 * raises the attack, the "pr" value and the buff time. From Skill_C001009 on, each tier also adds
 * a flat "attackSpeed" property. Skill_C001015's hit handler is reused by four subclasses. Three
 * of them run its setup first, while Skill_C001125 sets the same four keys directly.
 */
using System.Collections.Generic;

public class Skill_C001003 : Skill
{
    public static string Name { get { return "Skill_C001003_Name".L(); } }
    public override string valueTips { get { return "Skill_C001003_Tip".L(hurtElement.E, K("thunderAttack").value.P(100).T(), K("pr").value.P(100).T(), Buff.E(BuffEffectType.Palsy), K("time").value.T()); } }
    /// <summary>
    /// A new list of four unit ids is built on every read.
    /// </summary>
    protected override List<string> unitStorehouse { get { var list = new List<string>(); list.Add("U001051"); list.Add("U001052"); list.Add("U001053"); list.Add("U001054"); return list; } }
    protected override void PropertyHandle()
    {
        // Level 3 gives 3 * 0.01 + 0.05 = 0.08; "pr" is 0.07 and the palsy lasts 2.
        SetRoleProperty("thunderAttack", level * 0.01f + 0.05f, false);
        K("time").baseValue = 2;
        K("pr").baseValue = 0.07f;
    }
    protected override void OnAttackHit(HurtData data)
    {
        // When this check is false, nothing is built or added, and the hit leaves the body without
        // a buff from this skill.
        if (K("pr").value.R())
        {
            Buff buff = new Buff(this, K("time").value);
            // The same uniqueID-based id is used on every hit from this skill.
            buff.id = uniqueID + "_" + id;
            buff.SetPalsy();
            data.sufferBody.buffController.AddBuff(buff);
        }
    }
}
/// <summary>
/// Second tier: "pr" 0.1, palsy time 3 and a flat 0.05 attack speed.
/// </summary>
public class Skill_C001009 : Skill
{
    public static string Name { get { return "Skill_C001009_Name".L(); } }
    public override string valueTips { get { return "Skill_C001009_Tip".L(hurtElement.E, K("thunderAttack").value.P(100).T(), K("attackSpeed").value.P(100).T(), K("pr").value.P(100).T(), Buff.E(BuffEffectType.Palsy), K("time").value.T()); } }
    protected override List<string> unitStorehouse { get { var list = new List<string>(); list.Add("U001051"); list.Add("U001052"); list.Add("U001053"); list.Add("U001054"); return list; } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("thunderAttack", level * 0.01f + 0.05f, false);
        SetRoleProperty("attackSpeed", 0.05f, true);
        K("time").baseValue = 3;
        K("pr").baseValue = 0.1f;
    }
    protected override void OnAttackHit(HurtData data)
    {
        if (K("pr").value.R())
        {
            Buff buff = new Buff(this, K("time").value);
            buff.id = uniqueID + "_" + id;
            buff.SetPalsy();
            data.sufferBody.buffController.AddBuff(buff);
        }
    }
}
/// <summary>
/// Third tier and parent of four subclasses: "pr" 0.14, time 4, attack speed 0.1.
/// </summary>
public class Skill_C001015 : Skill
{
    public static string Name { get { return "Skill_C001015_Name".L(); } }
    public override string valueTips { get { return "Skill_C001015_Tip".L(hurtElement.E, K("thunderAttack").value.P(100).T(), K("attackSpeed").value.P(100).T(), K("pr").value.P(100).T(), Buff.E(BuffEffectType.Palsy), K("time").value.T()); } }
    protected override List<string> unitStorehouse { get { var list = new List<string>(); list.Add("U001051"); list.Add("U001052"); list.Add("U001053"); list.Add("U001054"); return list; } }
    protected override void PropertyHandle()
    {
        // Level 3 gives 3 * 0.01 + 0.15 = 0.18.
        SetRoleProperty("thunderAttack", level * 0.01f + 0.15f, false);
        SetRoleProperty("attackSpeed", 0.1f, true);
        K("time").baseValue = 4;
        K("pr").baseValue = 0.14f;
    }
    protected override void OnAttackHit(HurtData data)
    {
        if (K("pr").value.R())
        {
            Buff buff = new Buff(this, K("time").value);
            buff.id = uniqueID + "_" + id;
            buff.SetPalsy();
            data.sufferBody.buffController.AddBuff(buff);
        }
    }
}
public class Skill_C001023 : Skill_C001015
{
    public static string Name { get { return "Skill_C001023_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Runs Skill_C001015's setup; each of the four values it sets is then set again below.
        base.PropertyHandle();
        // Level 3 gives 3 * 0.02 + 0.25 = 0.31, with "pr" 0.16.
        SetRoleProperty("thunderAttack", level * 0.02f + 0.25f, false);
        SetRoleProperty("attackSpeed", 0.15f, true);
        K("time").baseValue = 4;
        K("pr").baseValue = 0.16f;
    }
}
public class Skill_C001024 : Skill_C001015
{
    public static string Name { get { return "Skill_C001024_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("thunderAttack", level * 0.02f + 0.5f, false);
        SetRoleProperty("attackSpeed", 0.2f, true);
        K("time").baseValue = 4;
        K("pr").baseValue = 0.2f;
    }
}
public class Skill_C001125 : Skill_C001015
{
    public static string Name { get { return "Skill_C001125_Name".L(); } }
    protected override void PropertyHandle()
    {
        // Sets the same four keys as the base setup directly; level 3 gives 3 * 0.03 + 0.5 = 0.59.
        SetRoleProperty("thunderAttack", level * 0.03f + 0.5f, false);
        SetRoleProperty("attackSpeed", 0.2f, true);
        K("time").baseValue = 4;
        K("pr").baseValue = 0.2f;
    }
}
public class Skill_C001126: Skill_C001015
{
    public static string Name { get { return "Skill_C001126_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 3 gives 3 * 0.04 + 0.5 = 0.62; "pr" and attack speed both stay at 0.2.
        SetRoleProperty("thunderAttack", level * 0.04f + 0.5f, false);
        SetRoleProperty("attackSpeed", 0.2f, true);
        K("time").baseValue = 4;
        K("pr").baseValue = 0.2f;
    }
}
