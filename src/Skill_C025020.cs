/*
 * Gives a halo attack buff scaled by the number of surviving allies, plus critical bonuses that
 * subclasses can switch on. PropertyHandle stores the values and UpdateBuff reads them into a new
 * buff each time. C025021, C025022 and C025024 change only the attack formula.
 */
using System.Collections.Generic;
using TypeEnum;

public class Skill_C025020 : HaloSkill
{
    /// <summary>
    /// This is the divisor in the attack formulas here and in the subclasses. With rate 5 and level
    /// 10, 0.005 / 5 * 10 + 0.05 gives 0.06.
    /// </summary>
    protected float rate = 5f;

    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025020_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C025020_Tip".L(K("attack").value.P(100).T());
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> storehouse = new List<string>();
            storehouse.Add("U025020");
            storehouse.Add("U025021");
            storehouse.Add("U025022");
            return storehouse;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack").baseValue = 0.005f / rate * level + 0.05f;
        K(haloType).baseValue = 1;

        // Both critical keys start at zero, so UpdateBuff leaves them off the buff unless a
        // subclass sets a nonzero value.
        K("criticalChance").baseValue = 0;
        K("criticalDamage").baseValue = 0;
    }

    protected override void UpdateBuff(BuffController buffController)
    {
        int allyCount = MissionManager.GetAllSurvivalAlly().Count;

        //重新设置技能Buff
        haloBuff = new Buff(this, delTime);
        haloBuff.SetProperty("attack", K("attack").value * allyCount, true);

        if (K("criticalChance").value != 0)
        {
            haloBuff.SetProperty("criticalChance", K("criticalChance").value * allyCount, true);
        }
        if (K("criticalDamage").value != 0)
        {
            haloBuff.SetProperty("criticalDamage", K("criticalDamage").value * allyCount, true);
        }

        buffController.AddBuff(haloBuff);
    }
}
