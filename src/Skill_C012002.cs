/*
 * Adds a burning effect to the inherited circle and boom. PropertyHandle runs the base setup, then
 * points both effectors' onHitBodys at OnHitBodys and sets the burn length and strength.
 * OnHitBodys reads those values on each hit and gives every body in the list its own burning buff.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C012002 : Skill_C012001
{
    public static string Name
    {
        get
        {
            return L("Skill_C012002_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C012002_Tip", base.valueTips,
                T(P(K("burningAttack").value)),
                Buff.E(BuffEffectType.Burning),
                T(K("time").value));
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> listValue = new List<string>();
            listValue.Add("U012000");
            listValue.Add("U012001");
            listValue.Add("U012002");
            listValue.Add("U012003");
            listValue.Add("U012004");
            listValue.Add("U012005");
            return listValue;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SE.circle.onHitBodys = OnHitBodys;
        SE.boom.onHitBodys = OnHitBodys;
        K("time").baseValue = 5;
        // At level 1 this is 0.1 + 0.3 = 0.4. It is only read inside OnHitBodys when a hit lands,
        // so the circle and boom need no new Init after it changes.
        K("burningAttack").baseValue = level * 0.1f + 0.3f;
    }

    void OnHitBodys(List<Body> list)
    {
        foreach (var item in list)
        {
            var newBuff = new Buff(this, K("time").value);
            newBuff.id = uniqueID + "_" + id;
            newBuff.SetBurning(AttackRate(K("burningAttack").value), 0.5f);
            item.buffController.AddBuff(newBuff);
        }
    }
}
