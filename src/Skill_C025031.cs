/// <summary>
/// Raises the buff to atk 0.3 * level + 1 and def 15 * level + 20, so level 10 gives 4 and 170.
/// </summary>
public class Skill_C025031 : Skill_C025030
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025031_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("atk").baseValue = 0.3f * level + 1f;
        K("def").baseValue = 15 * level + 20f;
    }
}
