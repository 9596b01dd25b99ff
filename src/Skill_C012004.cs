/*
 * Fourth burning tier: on top of the inherited burn it lowers fire resistance on hit and retunes
 * the circle and boom. PropertyHandle runs the whole base chain and overwrites the shared K
 * values. It then rebuilds both effectors with the new attack values and points their hit
 * callbacks at this class's OnHitBodys. That method makes one buff per hit body, carrying both the
 * burn and the fire change.
 */
using System.Collections.Generic;

using static Extension;

public class Skill_C012004 : Skill_C012003
{
    public static string Name
    {
        get
        {
            return L("Skill_C012004_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C012004_Tip", base.valueTips, T(K("fire").value));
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
            listValue.Add("U012006");
            return listValue;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        // These replace the handler C012002 set during the base call; without them hits would
        // still go to that class's method, which sets no fire resistance.
        SE.circle.onHitBodys = OnHitBodys;
        SE.boom.onHitBodys = OnHitBodys;
        K("time").baseValue = 5;
        K("burningAttack").baseValue = level * 0.2f + 0.3f;
        K("fire").baseValue = -300;
        K("attack1").baseValue = level * 0.08f + 0.35f;
        K("boomAttack").baseValue = 1.3f + level * 0.08f;

        // Built again because attack1 and boomAttack have changed since the base call built them.
        SE.circle.Init(K("radius1").value, K("continueTime1").value, K("interval1").value, K("attack1").value);
        SE.boom.Init(4f, K("boomAttack").value, 0, 0);
    }

    void OnHitBodys(List<Body> list)
    {
        foreach (var item in list)
        {
            var newBuff = new Buff(this, K("time").value);
            newBuff.id = uniqueID + "_" + id;
            newBuff.SetBurning(AttackRate(K("burningAttack").value), 0.5f);
            newBuff.SetFireResistance(K("fire").value);
            item.buffController.AddBuff(newBuff);
        }
    }
}
