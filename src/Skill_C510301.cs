/// <summary>
/// After the inherited setup, sets interval 0.25, four shots, duration 4 and steeper formulas.
/// Level 10 costs 300 MP with AttackRate 5.5.
/// </summary>
public class Skill_C510301 : Skill_C510201
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C510301_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();

        K("ShootInterval").baseValue = 0.25f;
        K("ShootCount").baseValue = 4f;
        K("ContinueTime").baseValue = 4f;
        K(K_ExpendMp).baseValue = 120 * (1 + level * 0.15f);
        K("AttackRate").baseValue = 0.4f * level + 1.5f;
    }
}
