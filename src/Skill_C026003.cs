/// <summary>
/// Raises defense to level * 1.6 + 40, pr to 0.22 and ms to level * 0.0006 + 0.22. Level 100 gives
/// 200 and 0.28.
/// </summary>
public class Skill_C026003 : Skill_C026002
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C026003_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("defense", level * 1.6f + 40);
        K("pr").baseValue = 0.22f;
        K("ms").baseValue = level * 0.0006f + 0.22f;
    }
}
