/// <summary>
/// Raises the inherited halo attack to 0.01 / rate * level + 0.07, which is 0.09 with rate 5 and
/// level 10.
/// </summary>
public class Skill_C025021 : Skill_C025020
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025021_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("attack").baseValue = 0.01f / rate * level + 0.07f;
    }
}
