/*
 * Extends Skill_C025010 with a halo that scales four attack bonuses and four resistance bonuses by
 * the current battle-pet count. PropertyHandle runs the base setup first and then overwrites the
 * keys, so these formulas win. UpdateBuff only reads the stored values, so it relies on
 * PropertyHandle having run.
 */
using System.Collections.Generic;

public class Skill_C025014 : Skill_C025010
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025014_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            // Only the pr value is shown beside the base tip text, though fr, ir and tr carry the
            // same number.
            return "Skill_C025014_Tip".L(base.valueTips, K("pr").value.T());
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            // A new list is built on every read, so changing one result does not affect later
            // reads.
            List<string> storehouse = new List<string>();
            storehouse.Add("U025010");
            storehouse.Add("U025011");
            storehouse.Add("U025012");
            storehouse.Add("U025013");
            storehouse.Add("U025014");
            storehouse.Add("U025015");
            storehouse.Add("U025016");
            storehouse.Add("U025017");
            return storehouse;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("p").baseValue = 0.03f / rate * level + 0.01f;
        K("f").baseValue = 0.03f / rate * level + 0.01f;
        K("i").baseValue = 0.03f / rate * level + 0.01f;
        K("t").baseValue = 0.03f / rate * level + 0.01f;

        // Each resistance is level times two. Level 10 gives 20, and with 3 battle pets UpdateBuff
        // sets 60 on each of the four resistances.
        K("pr").baseValue = level * 2;
        K("fr").baseValue = level * 2;
        K("ir").baseValue = level * 2;
        K("tr").baseValue = level * 2;
    }

    protected override void UpdateBuff(BuffController buffController)
    {
        int allyCount = MissionManager.GetBattlePet().Count;
        //重新设置技能Buff
        haloBuff = new Buff(this, delTime);
        haloBuff.SetProperty("physicalAttack", K("p").value * allyCount);
        haloBuff.SetProperty("iceAttack", K("i").value * allyCount);
        haloBuff.SetProperty("fireAttack", K("f").value * allyCount);
        haloBuff.SetProperty("thunderAttack", K("t").value * allyCount);

        haloBuff.SetProperty("physicalResistance", K("pr").value * allyCount);
        haloBuff.SetProperty("iceResistance", K("ir").value * allyCount);
        haloBuff.SetProperty("fireResistance", K("fr").value * allyCount);
        haloBuff.SetProperty("thunderResistance", K("tr").value * allyCount);

        buffController.AddBuff(haloBuff);
    }
}
