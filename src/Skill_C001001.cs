/*
 * Defines ice skills that raise the owner's "iceAttack" role property by a level-scaled amount
 * and, on every attack hit, put a timed frost buff on the body that was hit. PropertyHandle stores
 * the numbers under keys, and OnAttackHit and valueTips read them back by the same keys.
 * Skill_C001013 adds a second, chance-gated frozen buff to each hit. Its four subclasses keep that
 * hit handler, call base.PropertyHandle first, and then overwrite the keys that differ.
 */
using System.Collections.Generic;

/// <summary>
/// Entry tier of the ice line: frost on hit with "time" 5 and "frost" 0.4.
/// </summary>
public class Skill_C001001 : Skill
{
    public static string Name { get { return "Skill_C001001_Name".L(); } }
    public override string valueTips { get { return "Skill_C001001_Tip".L(hurtElement.E, K("iceAttack").value.P(100).T(), Buff.E(BuffEffectType.Frost), K("time").value.T()); } }
    /// <summary>
    /// A new list of three unit ids is built on every read; Skill_C001013 returns five.
    /// </summary>
    protected override List<string> unitStorehouse { get { var list = new List<string>(); list.Add("U001031"); list.Add("U001032"); list.Add("U001033"); return list; } }
    protected override void PropertyHandle()
    {
        // Level 3 gives 3 * 0.01 + 0.05 = 0.08.
        SetRoleProperty("iceAttack", level * 0.01f + 0.05f, false);
        K("time").baseValue = 5;
        K("frost").baseValue = 0.4f;
    }
    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("time").value);
        // The id is uniqueID joined to id, so every hit from this skill builds a buff with the
        // same id; what AddBuff does with a repeated id is decided by the buff controller.
        buff.id = uniqueID + "_" + id;
        buff.SetFrost(K("frost").value);
        data.sufferBody.buffController.AddBuff(buff);
    }
}
/// <summary>
/// Same hit behaviour as Skill_C001001, plus a "ballLife" role property of 1 that its tooltip also
/// reports.
/// </summary>
public class Skill_C001007 : Skill
{
    public static string Name { get { return "Skill_C001007_Name".L(); } }
    public override string valueTips { get { return "Skill_C001007_Tip".L(hurtElement.E, K("iceAttack").value.P(100).T(), K("ballLife").value.T(), Buff.E(BuffEffectType.Frost), K("time").value.T()); } }
    protected override List<string> unitStorehouse { get { var list = new List<string>(); list.Add("U001031"); list.Add("U001032"); list.Add("U001033"); return list; } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("iceAttack", level * 0.01f + 0.05f, false);
        SetRoleProperty("ballLife", 1);
        K("time").baseValue = 5;
        K("frost").baseValue = 0.4f;
    }
    protected override void OnAttackHit(HurtData data)
    {
        Buff buff = new Buff(this, K("time").value);
        buff.id = uniqueID + "_" + id;
        buff.SetFrost(K("frost").value);
        data.sufferBody.buffController.AddBuff(buff);
    }
}
/// <summary>
/// Each hit always adds frost and, by chance, frozen; the "_frost" and "_froze" suffixes keep the
/// two buff ids apart so one never stands in for the other.
/// </summary>
public class Skill_C001013 : Skill
{
    public static string Name { get { return "Skill_C001013_Name".L(); } }
    public override string valueTips { get { return "Skill_C001013_Tip".L(hurtElement.E, K("iceAttack").value.P(100).T(), K("ballLife").value.T(), Buff.E(BuffEffectType.Frost), K("time").value.T(), K("pr").value.P(100).T(), Buff.E(BuffEffectType.Froze), K("time1").value.T()); } }
    protected override List<string> unitStorehouse { get { var list = new List<string>(); list.Add("U001031"); list.Add("U001032"); list.Add("U001033"); list.Add("U001034"); list.Add("U001035"); return list; } }
    protected override void PropertyHandle()
    {
        // Level 3 gives 3 * 0.01 + 0.15 = 0.18.
        SetRoleProperty("iceAttack", level * 0.01f + 0.15f, false);
        SetRoleProperty("ballLife", 2);
        K("pr").baseValue = 0.08f;
        K("time").baseValue = 5f;
        K("time1").baseValue = 2;
        K("frost").baseValue = 0.4f;
    }
    protected override void OnAttackHit(HurtData data)
    {
        {
            Buff buff = new Buff(this, K("time").value);
            buff.id = uniqueID + "_" + id + "_frost";
            buff.SetFrost(K("frost").value);
            data.sufferBody.buffController.AddBuff(buff);
        }
        // The frozen buff is only built when K("pr").value.R() is true, and it lasts "time1" (2)
        // rather than "time" (5).
        if (K("pr").value.R())
        {
            Buff buff = new Buff(this, K("time1").value);
            buff.id = uniqueID + "_" + id + "_froze";
            buff.SetFrozen();
            data.sufferBody.buffController.AddBuff(buff);
        }
    }
}

/// <summary>
/// Inherits the frost-plus-frozen hit handler and the five-unit list from Skill_C001013.
/// </summary>
public class Skill_C001019 : Skill_C001013
{
    public static string Name { get { return "Skill_C001019_Name".L(); } }
    public override string valueTips { get { return "Skill_C001019_Tip".L(hurtElement.E, K("iceAttack").value.P(100).T(), K("ballLife").value.T(), Buff.E(BuffEffectType.Frost), K("time").value.T(), K("pr").value.P(100).T(), Buff.E(BuffEffectType.Froze), K("time1").value.T()); } }
    protected override void PropertyHandle()
    {
        // The override below never assigns "frost", so without this call that key would stay unset
        // for this class.
        base.PropertyHandle();
        // Level 3 gives 3 * 0.02 + 0.25 = 0.31; "ballLife" rises to 3 and "pr" to 0.1.
        SetRoleProperty("iceAttack", level * 0.02f + 0.25f, false);
        SetRoleProperty("ballLife", 3);
        K("pr").baseValue = 0.1f;
        K("time").baseValue = 5;
        K("time1").baseValue = 2;
    }
}
public class Skill_C001020 : Skill_C001013
{
    public static string Name { get { return "Skill_C001020_Name".L(); } }
    public override string valueTips { get { return "Skill_C001020_Tip".L(hurtElement.E, K("iceAttack").value.P(100).T(), K("ballLife").value.T(), Buff.E(BuffEffectType.Frost), K("time").value.T(), K("pr").value.P(100).T(), Buff.E(BuffEffectType.Froze), K("time1").value.T()); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("iceAttack", level * 0.02f + 0.5f, false);
        SetRoleProperty("ballLife", 3);
        K("pr").baseValue = 0.12f;
        K("time").baseValue = 5;
        K("time1").baseValue = 2;
    }
}
/// <summary>
/// No valueTips override, so the tooltip uses Skill_C001013's text key filled with this class's
/// values.
/// </summary>
public class Skill_C001121 : Skill_C001013
{
    public static string Name { get { return "Skill_C001121_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 3 gives 3 * 0.03 + 0.5 = 0.59.
        SetRoleProperty("iceAttack", level * 0.03f + 0.5f, false);
        SetRoleProperty("ballLife", 3);
        K("pr").baseValue = 0.12f;
        K("time").baseValue = 5;
        K("time1").baseValue = 2;
    }
}
/// <summary>
/// Like Skill_C001121, this class has no valueTips of its own and shows Skill_C001013's tooltip
/// key.
/// </summary>
public class Skill_C001122 : Skill_C001013
{
    public static string Name { get { return "Skill_C001122_Name".L(); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 3 gives 3 * 0.04 + 0.5 = 0.62.
        SetRoleProperty("iceAttack", level * 0.04f + 0.5f, false);
        SetRoleProperty("ballLife", 3);
        K("pr").baseValue = 0.12f;
        K("time").baseValue = 5;
        K("time1").baseValue = 2;
    }
}
