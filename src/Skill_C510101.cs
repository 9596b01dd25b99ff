/// <summary>
/// First upgrade of C510001. After the base setup it shortens ShootInterval to 0.35 and steepens
/// the MP and attack formulas, so level 10 costs 216 MP with AttackRate 3.3.
/// </summary>
public class Skill_C510101 : Skill_C510001
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C510101_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();

        K("ShootInterval").baseValue = 0.35f;
        K("ShootCount").baseValue = 3f;
        K("ContinueTime").baseValue = 3f;
        K(K_ExpendMp).baseValue = 120 * (1 + level * 0.08f);
        K("AttackRate").baseValue = 0.2f * level + 1.3f;
    }
}
