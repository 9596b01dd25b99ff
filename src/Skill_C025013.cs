/*
 * Builds a halo buff whose four attack bonuses grow with the number of battle pets. PropertyHandle
 * runs the Skill_C025010 setup first and then overwrites the p, f, i and t keys, so these formulas
 * win. UpdateBuff reads the stored values, multiplies each by the pet count and hands a new buff
 * to the controller.
 */
using TypeEnum;
using HurtNumberEnum;

public class Skill_C025013 : Skill_C025010
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025013_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C025013_Tip".L(K("p").value.P(100).T());
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("p").baseValue = 0.025f / rate * level + 0.01f;
        K("f").baseValue = 0.025f / rate * level + 0.01f;
        K("i").baseValue = 0.025f / rate * level + 0.01f;
        K("t").baseValue = 0.025f / rate * level + 0.01f;
    }

    protected override void UpdateBuff(BuffController buffController)
    {
        // The pet count is read fresh on each call, and zero battle pets turns every attack bonus
        // into zero.
        int allyCount = MissionManager.GetBattlePet().Count;

        //重新设置技能Buff
        haloBuff = new Buff(this, delTime);
        haloBuff.SetProperty("physicalAttack", K("p").value * allyCount);
        haloBuff.SetProperty("iceAttack", K("i").value * allyCount);
        haloBuff.SetProperty("fireAttack", K("f").value * allyCount);
        haloBuff.SetProperty("thunderAttack", K("t").value * allyCount);

        buffController.AddBuff(haloBuff);
    }
}
