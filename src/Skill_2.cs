/*
 * Mana-related subclasses set cureMP and maxMP through SetRoleProperty, and later classes add an
 * on-hit mana gain, resistances and a cooldown reduction. Skill_C001011 overrides PropertyHandle
 * without calling base, so Skill_C001005's formulas never run for it or for anything below it. The
 * deeper classes call base first and then reassign the same keys. The OnAttackHit defined in
 * Skill_C001011 is inherited unchanged by every class below it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
/// <summary>
/// 角色技能属性
/// </summary>
public class Skill_C001005 : Skill
{
    public static new string Name { get { return Extension.L("Skill_C001005_Name"); } }

    public override string valueTips { get { return Extension.L("Skill_C001005_Tip", SN(K("cureMP").value), SN(K("maxMP").value)); } }

    protected override List<string> unitStorehouse { get { List<string> list = new List<string>(); list.Add("U001001"); list.Add("U001002"); list.Add("U001003"); return list; } }
    protected override void PropertyHandle()
    {
        SetRoleProperty("cureMP", level, false);
        // Level 4 gives cureMP 4 and maxMP 4*10+500 = 540.
        SetRoleProperty("maxMP", (level * 10 + 500), false);
    }
}

public class Skill_C001011 : Skill_C001005
{
    public static new string Name { get { return Extension.L("Skill_C001011_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C001011_Tip", base.valueTips, SN(Extension.P(K("pr").value, 100f)), SN(K("mp").value)); } }

    protected override void PropertyHandle()
    {
        SetRoleProperty("cureMP", level+1, false);
        SetRoleProperty("maxMP", (level * 15 + 600), false);
        K("pr").baseValue = 0.05f;
        K("mp").baseValue = 2;
    }
    protected override void OnAttackHit(HurtData data)
    {
        // Adds K("mp").value directly to mpController.mp only when R() on K("pr").value returns
        // true. The value is read at hit time, so subclasses change the amount just by setting
        // K("mp"): 2, then 4, 8 and 12 down the chain.
        if (K("pr").value.R())
        {
            role.mpController.mp += K("mp").value;
        }
    }
}

public class Skill_C001302 : Skill_C001011
{
    public static new string Name { get { return Extension.L("Skill_C001302_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C001302_Tip", base.valueTips,SN(K("physicalResistance").value)); } }
    

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("cureMP", level + 1, false);
        SetRoleProperty("maxMP", (level * 25 + 700), false);
        K("pr").baseValue = 0.05f;
        K("mp").baseValue = 4;
        // Each of the four resistances gets level*5, so level 4 gives 20 apiece.
        SetRoleProperty("physicalResistance", level*5f, false);
        SetRoleProperty("iceResistance", level*5f, false);
        SetRoleProperty("fireResistance", level*5f, false);
        SetRoleProperty("thunderResistance", level*5f,false);
    }
}
public class Skill_C001303 : Skill_C001302
{
    public static new string Name { get { return Extension.L("Skill_C001303_Name"); } }
    public override string valueTips { get { return Extension.L("Skill_C001303_Tip", base.valueTips,Extension.P(K("reducesCooldown").value, 100f).T()); } }


    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("cureMP", level + 1, false);
        SetRoleProperty("maxMP", (level * 35 + 800), false);
        // Level 3 gives 0.03. The next line sets a baseValueMax of 0.05 on the same key, and
        // Skill_C001304 raises that to 0.1.
        SetRoleProperty("reducesCooldown", level * 0.01f, true);
        K("reducesCooldown").baseValueMax = 0.05f;
        K("pr").baseValue = 0.05f;
        K("mp").baseValue = 8;
    }
}
public class Skill_C001304 : Skill_C001303
{
    public static new string Name { get { return Extension.L("Skill_C001304_Name"); } }
    

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // Level 2 gives cureMP 5 and maxMP 1100, replacing the values the inherited Skill_C001303
        // step set.
        SetRoleProperty("cureMP", (level*2+1), false);
        SetRoleProperty("maxMP", (level * 50 + 1000), false);
        SetRoleProperty("reducesCooldown", level * 0.01f, true);
        K("reducesCooldown").baseValueMax = 0.1f;
        K("pr").baseValue = 0.05f;
        K("mp").baseValue = 12;
    }
}
