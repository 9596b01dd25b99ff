/// <summary>
/// Raises the halo attack to 0.025 / rate * level + 0.11, which is 0.16 with rate 5 and level 10.
/// </summary>
public class Skill_C025024 : Skill_C025020
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025024_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack").baseValue = 0.025f / rate * level + 0.11f;
    }
}
