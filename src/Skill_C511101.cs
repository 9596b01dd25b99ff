/// <summary>
/// After the base setup, widens the radius to 5.5 and steepens the formulas. Level 10 gives
/// AttackRate 2 and an MP cost of 216.
/// </summary>
public class Skill_C511101 : Skill_C511001
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C511101_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();

        K("ContinueTime").baseValue = 3f;
        K("Radius").baseValue = 5.5f;
        K("AttackRate").baseValue = 1 + level * 0.1f;
        K(K_ExpendMp).baseValue = 120 * (1 + level * 0.08f);
    }
}
