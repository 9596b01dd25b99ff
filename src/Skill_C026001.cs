/*
 * Calls the base setup and then sets defense again with level * 1.2 + 20, which gives 32 at level
 * 10.
 */
using TypeEnum;
using HurtNumberEnum;

public class Skill_C026001 : Skill_C026000
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C026001_Name";
            return nameKey.L();
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("defense", level * 1.2f + 20);
    }
}
