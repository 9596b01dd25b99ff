/// <summary>
/// Runs the C510101 setup, then sets interval 0.3, duration 3.5 and steeper formulas. Level 10
/// costs 264 MP with AttackRate 4.4.
/// </summary>
public class Skill_C510201 : Skill_C510101
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C510201_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();

        K("ShootInterval").baseValue = 0.3f;
        K("ShootCount").baseValue = 3f;
        K("ContinueTime").baseValue = 3.5f;
        K(K_ExpendMp).baseValue = 120 * (1 + level * 0.12f);
        K("AttackRate").baseValue = 0.3f * level + 1.4f;
    }
}
