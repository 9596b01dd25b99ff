/*
 * Defines skills that, on an attack hit, add a timed buff to the struck body. The buff carries the
 * negative, level-scaled "physicalResistance", "fireResistance", "iceResistance" and
 * "thunderResistance" values, plus a "defense" value. The subclass keeps the hit handler and
 * changes only the setup and the tooltip. It lowers the resistances further and gives "defense" a
 * negative value.
 */
using System.Collections.Generic;

public class Skill_C001201 : Skill
{
    public static string Name { get { return "Skill_C001201_Name".L(); } }
    public override string valueTips { get { return "Skill_C001201_Tip".L(HurtElement.SE(HurtType.PHYSICAL), K("physicalResistance").value.T(), HurtElement.SE(HurtType.FIRE), K("fireResistance").value.T(), HurtElement.SE(HurtType.ICE), K("iceResistance").value.T(), HurtElement.SE(HurtType.THUNDER), K("thunderResistance").value.T()); } }
    protected override List<string> unitStorehouse { get { var list = new List<string>(); list.Add("U001201"); list.Add("U001202"); list.Add("U001203"); list.Add("U001204"); list.Add("U001205"); return list; } }
    protected override void PropertyHandle()
    {
        // Level 3 gives 3 * -50 = -150 for each resistance.
        K("physicalResistance").baseValue = -level * 50;
        K("fireResistance").baseValue = -level * 50;
        K("iceResistance").baseValue = -level * 50;
        K("thunderResistance").baseValue = -level * 50;
    }
    protected override void OnAttackHit(HurtData data)
    {
        // The owner-based id keeps one such buff per body at a time.
        if (!data.sufferBody.buffController.HasBuff(uniqueID + "_" + id))
        {
            Buff buff = new Buff(this, K("time").value);
            // This id must match the string passed to HasBuff above, or the one-buff-per-body
            // check would stop finding it.
            buff.id = uniqueID + "_" + id;
            buff.SetProperty("physicalResistance", K("physicalResistance").value, false);
            buff.SetProperty("fireResistance", K("fireResistance").value, false);
            buff.SetProperty("iceResistance", K("iceResistance").value, false);
            buff.SetProperty("thunderResistance", K("thunderResistance").value, false);
            buff.SetProperty("defense", K("defense").value, false);
            data.sufferBody.buffController.AddBuff(buff);
        }
    }
}
public class Skill_C001202 : Skill_C001201
{
    public static string Name { get { return "Skill_C001202_Name".L(); } }
    /// <summary>
    /// Appends the "defense" value to the base tooltip text.
    /// </summary>
    public override string valueTips { get { return "Skill_C001202_Tip".L(base.valueTips,K("defense").value.T()); } }
    protected override void PropertyHandle()
    {
        // No base call: all five keys are set here, and level 3 gives 3 * -70 = -210 for each
        // resistance.
        K("physicalResistance").baseValue = -level * 70;
        K("fireResistance").baseValue = -level * 70;
        K("iceResistance").baseValue = -level * 70;
        K("thunderResistance").baseValue = -level * 70;
        // Level 3 gives -9 - 5 = -14 defense; the hit handler it inherits applies this
        // value.
        K("defense").baseValue = -level * 3-5;
    }
}
