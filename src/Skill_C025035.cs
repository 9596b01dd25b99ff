/// <summary>
/// Repeats the inherited formulas and raises count to 2. Each use then buffs two different allies,
/// or only one when just one survives.
/// </summary>
public class Skill_C025035 : Skill_C025034
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025035_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("atk").baseValue = 1.5f * level + 0.25f;
        K("def").baseValue = 30 * level + 30f;
        K("hp").baseValue = 0.3f * level + 0.3f;
        K("criticalDamage").baseValue = 0.3f * level + 0.3f;
        K("count").baseValue = 2f;
    }
}
