/*
 * Defines a skill that raises all four attack properties (physical, fire, ice and thunder) by the
 * same level-scaled amount. Its subclass keeps that setup and, each time the owner hurts an enemy,
 * builds one timed buff that takes each of five effects on its own K("pr1").value.R() check. The
 * subclass tooltip passes the base tooltip text as its first argument.
 */
using System.Collections.Generic;

public class Skill_C001101 : Skill
{
    public static string Name { get { return "Skill_C001101_Name".L(); } }
    public override string valueTips { get { return "Skill_C001101_Tip".L(HurtElement.SE(HurtType.PHYSICAL), K("physicalAttack").value.P(100).T(), HurtElement.SE(HurtType.FIRE), K("fireAttack").value.P(100).T(), HurtElement.SE(HurtType.ICE), K("iceAttack").value.P(100).T(), HurtElement.SE(HurtType.THUNDER), K("thunderAttack").value.P(100).T()); } }
    protected override List<string> unitStorehouse { get { var list = new List<string>(); list.Add("U001101"); list.Add("U001102"); list.Add("U001103"); list.Add("U001104"); return list; } }
    protected override void PropertyHandle()
    {
        // Level 3 gives 3 * 0.01 + 0.35 = 0.38 for each of the four elements.
        SetRoleProperty("physicalAttack", level * 0.01f + 0.35f, false);
        SetRoleProperty("fireAttack", level * 0.01f + 0.35f, false);
        SetRoleProperty("iceAttack", level * 0.01f + 0.35f, false);
        SetRoleProperty("thunderAttack", level * 0.01f + 0.35f, false);
    }
}
public class Skill_C001102 : Skill_C001101
{
    public static string Name { get { return "Skill_C001102_Name".L(); } }
    public override string valueTips { get { return "Skill_C001102_Tip".L(base.valueTips, K("pr1").value.P(100).T(), Buff.E(BuffEffectType.Frost), K("pr1").value.P(100).T(), Buff.E(BuffEffectType.Froze), K("pr1").value.P(100).T(), Buff.E(BuffEffectType.Burning), K("pr1").value.P(100).T(), Buff.E(BuffEffectType.Palsy), K("pr1").value.P(100).T(), Buff.E(BuffEffectType.Stun)); } }
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 3 gives "pr1" 0.15 and "time1" 3 * 0.2 + 2 = 2.6; "pr1" meets its 0.25 max value
        // at level 5, and "time1" meets 5 at level 15.
        K("pr1").baseValue = level * 0.05f;
        K("pr1").baseValueMax = 0.25f;
        K("time1").baseValue = level * 0.2f + 2;
        K("time1").baseValueMax = 5;
    }
    protected override void OnHurtEnemy(HurtData data)
    {
        // One buff collects every effect whose check passes; the five checks are separate, so
        // anything from none to all five can end up on it, and it is added to the body either way.
        Buff buff = new Buff(this, K("time1").value);
        // The id ends in "_frost" whichever effects the checks give the buff.
        buff.id = uniqueID + "_" + id + "_frost";
        if (K("pr1").value.R())
        {
            buff.SetFrost(0.4f);
        }
        if (K("pr1").value.R())
        {
            buff.SetFrozen();
        }
        if (K("pr1").value.R())
        {
            // Burning here uses a fixed AttackRate(0.4f), not a keyed value.
            buff.SetBurning(AttackRate(0.4f), 0.5f);
        }
        if (K("pr1").value.R())
        {
            buff.SetPalsy();
        }
        if (K("pr1").value.R())
        {
            buff.SetStun();
        }
        data.sufferBody.buffController.AddBuff(buff);
    }
}
