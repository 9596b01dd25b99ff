/*
 * Passive skill that sets the role's defense to level + 10 through SetRoleProperty, so level 5
 * gives 15, and its tip reads the defense key. Subclasses call this setup first and then give the
 * same key their own value.
 */
using System.Collections.Generic;
using TypeEnum;
using HurtNumberEnum;

public class Skill_C026000 : Skill
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C026000_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C026000_Tip".L(K("defense").value.T());
        }
    }

    protected override List<string> unitStorehouse
    {
        get
        {
            List<string> storehouse = new List<string>();
            storehouse.Add("U026000");
            return storehouse;
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        SetRoleProperty("defense", level + 10);
    }
}
