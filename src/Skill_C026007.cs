/// <summary>
/// Raises defense to level * 2.4 + 120, pr to 0.3 and ms to level * 0.001 + 0.3. Level 100 gives
/// 360 and 0.4.
/// </summary>
public class Skill_C026007 : Skill_C026006
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C026007_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("defense", level * 2.4f + 120);
        K("pr").baseValue = 0.3f;
        K("ms").baseValue = level * 0.001f + 0.3f;
    }
}
