/*
 * Adds a hurt handler on top of the defense chain. When R() on the pr value returns true, the
 * incoming attack is reduced by the amount M gives for ms. Level 100 sets ms to 0.25 and defense
 * to 170.
 */
using System.Collections.Generic;

public class Skill_C026002 : Skill_C026001
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C026002_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C026002_Tip".L(base.valueTips, K("pr").value.P(100).T(), K("ms").value.P(100).T());
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> storehouse = new List<string>();
            storehouse.Add("U026000");
            storehouse.Add("U026001");
            storehouse.Add("U026002");
            return storehouse;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("defense", level * 1.4f + 30);
        K("pr").baseValue = 0.2f;
        K("ms").baseValue = level * 0.0005f + 0.2f;
    }

    protected override void OnHurtSelf(HurtData data)
    {
        if ((K("pr").value).R())
        {
            // The handler changes data.attack in place on the passed HurtData, so any later use of
            // that same object sees the reduced value.
            data.attack -= data.attack.M(K("ms").value);
        }
    }
}
