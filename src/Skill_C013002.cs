/*
 * Second thunder tier: it keeps the rectangle and resistance buff and, through RectHit, may also
 * paralyse each hit body with a chance given by pr.
 */
using static Extension;

public class Skill_C013002 : Skill_C013001
{
    public static new string Name
    {
        get
        {
            return L("Skill_C013002_Name");
        }
    }

    public override string valueTips
    {
        get
        {
            return L("Skill_C013002_Tip", base.valueTips, T(P(K("pr").value)), Buff.E(BuffEffectType.Palsy), T(K("palsyTime").value));
        }
    }

    // 属性处理
    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("pr").baseValue = 0.2f;
        K("palsyTime").baseValue = 5;
        K("attack").baseValue = level * 0.05f + 0.85f;
        K("thunderResistance").baseValue = -300;
        K("continueTime").baseValue = 5.2f;
    }

    protected override void RectHit(Body body)
    {
        base.RectHit(body);
        // R is called on the chance value; when it returns true, a separate palsy buff lasting
        // palsyTime is added after the resistance buff from base.RectHit.
        if (K("pr").value.R())
        {
            var newBuff = new Buff(this, K("palsyTime").value);
            newBuff.SetPalsy();
            body.buffController.AddBuff(newBuff);
        }
    }
}
