/*
 * Turns on palsy and chaining. After the inherited setup it sets palsy chance 0.2 with palsyTime
 * 4, chain chance 0.1 with 5 links, and a level-based chain attack and reduction. UpdateEffector
 * and CircleHit read all of these, and the tip adds them to the base text.
 */
using TypeEnum;

public class Skill_C511201 : Skill_C511101
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C511201_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C511201_Tip".L(
                base.valueTips,
                SN(K("palsyPr").value.P(100)), Buff.E(BuffEffectType.Palsy), SN(K("palsyTime").value),
                SN(K("lightningChainPr").value.P(100)), SN(K("lightningChainLinksCount").value),
                SN(K("lightningChainAttackRate").value.P(100)), hurtElement.E,
                SN(K("lightningChainReduction").value.P(100)));
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();

        K("ContinueTime").baseValue = 3f;
        K("Radius").baseValue = 6f;
        K("AttackRate").baseValue = 1.1f + level * 0.15f;
        K(K_ExpendMp).baseValue = 120 * (1 + level * 0.12f);

        K("palsyPr").baseValue = 0.2f;
        K("palsyTime").baseValue = 4f;

        K("lightningChainPr").baseValue = 0.1f;
        // Level 10 gives a chain attack rate of 1.2 and a reduction of 0.2, with AttackRate 2.6.
        K("lightningChainAttackRate").baseValue = 0.2f + level * 0.1f;
        K("lightningChainLinksCount").baseValue = 5f;
        K("lightningChainReduction").baseValue = level / 50f;
    }
}
