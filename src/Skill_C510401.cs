/*
 * Last step of the C510001 chain. It sets interval 0.2, duration 5 and steeper formulas, and gives
 * the skill its own freeze chance and time for SmallBallHit. The tip adds these values to the base
 * text.
 */
using TypeEnum;

public class Skill_C510401 : Skill_C510301
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C510401_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C510401_Tip".L(
                base.valueTips, K("frozePr").value.P(100).T(),
                K("time").value.T(), Buff.E(BuffEffectType.Froze));
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();

        K("ShootInterval").baseValue = 0.2f;
        K("ShootCount").baseValue = 4f;
        K("ContinueTime").baseValue = 5f;
        K(K_ExpendMp).baseValue = 120 * (1 + level * 0.18f);
        K("AttackRate").baseValue = 0.5f * level + 1.5f;
        // Level 20 gives frozePr 0.3, above the 0.25 baseValueMax set next, and a time of level /
        // 5 + 1, which is 5.
        K("frozePr").baseValue = level / 100f + 0.10f;
        K("frozePr").baseValueMax = 0.25f;
        K("time").baseValue = level / 5 + 1f;
        K("time").baseValueMax = 5f;
    }
}
