/// <summary>
/// Raises the radius to 7, palsyTime to 5.5 and the reduction to level / 25, which is 0.4 at level
/// 10, where AttackRate reaches 3.5. Chain chance, links and attack rate stay as C511201 set them.
/// </summary>
public class Skill_C511401 : Skill_C511301
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C511401_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();

        K("ContinueTime").baseValue = 3f;
        K("Radius").baseValue = 7f;
        K("AttackRate").baseValue = 1 + level * 0.25f;
        K(K_ExpendMp).baseValue = 120 * (1 + level * 0.18f);

        K("palsyPr").baseValue = 0.3f;
        K("palsyTime").baseValue = 5.5f;

        K("lightningChainReduction").baseValue = level / 25f;
    }
}
