/// <summary>
/// Raises the halo attack to 0.015 / rate * level + 0.09, which is 0.12 with rate 5 and level 10.
/// </summary>
public class Skill_C025022 : Skill_C025020
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025022_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack").baseValue = 0.015f / rate * level + 0.09f;
    }
}
