/// <summary>
/// Raises the radius to 6.5, palsy to 0.3 for 5, and the reduction to level / 40, so level 10 gives
/// 0.25. Chain chance, links and attack rate keep the values C511201 set.
/// </summary>
public class Skill_C511301 : Skill_C511201
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C511301_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();

        K("ContinueTime").baseValue = 3f;
        K("Radius").baseValue = 6.5f;
        K("AttackRate").baseValue = 1.2f + level * 0.2f;
        K(K_ExpendMp).baseValue = 120 * (1 + level * 0.15f);

        K("palsyPr").baseValue = 0.3f;
        K("palsyTime").baseValue = 5f;

        K("lightningChainReduction").baseValue = level / 40f;
    }
}
