/// <summary>
/// Raises defense to level * 2.2 + 100, pr to 0.28 and ms to level * 0.0009 + 0.28. Level 100 gives
/// 320 and 0.37.
/// </summary>
public class Skill_C026006 : Skill_C026005
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C026006_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("defense", level * 2.2f + 100);
        K("pr").baseValue = 0.28f;
        K("ms").baseValue = level * 0.0009f + 0.28f;
    }
}
