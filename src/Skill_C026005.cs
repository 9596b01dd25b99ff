/// <summary>
/// Raises defense to level * 2 + 80, pr to 0.26 and ms to level * 0.0008 + 0.26. Level 100 gives
/// 280 and 0.34.
/// </summary>
public class Skill_C026005 : Skill_C026004
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C026005_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("defense", level * 2 + 80);
        K("pr").baseValue = 0.26f;
        K("ms").baseValue = level * 0.0008f + 0.26f;
    }
}
