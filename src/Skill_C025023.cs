/*
 * Sets a higher halo attack formula and its own tip text. It rebuilds the buff by counting battle
 * pets instead of all surviving allies, which is what the base class counts.
 */
using HurtNumberEnum;

public class Skill_C025023 : Skill_C025020
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025023_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C025023_Tip".L(K("attack").value.P(100).T());
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack").baseValue = 0.02f / rate * level + 0.1f;
    }

    protected override void UpdateBuff(BuffController buffController)
    {
        // Allies that are not returned by GetBattlePet add nothing. Level 10 at rate 5 gives 0.14
        // attack, or 0.42 with 3 pets.
        int allyCount = MissionManager.GetBattlePet().Count;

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
