/// <summary>
/// Raises defense to level * 1.8 + 60, pr to 0.24 and ms to level * 0.0007 + 0.24. Level 100 gives
/// 240 and 0.31.
/// </summary>
public class Skill_C026004 : Skill_C026003
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C026004_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("defense", level * 1.8f + 60);
        K("pr").baseValue = 0.24f;
        K("ms").baseValue = level * 0.0007f + 0.24f;
    }
}
