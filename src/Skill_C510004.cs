/*
 * Passes level / 2 + 2 for C510001's ShootCount after the same skill-controller refresh when a
 * role exists. Level 4 gives 4, and its own ShootCount has a baseValueMax of 10.
 */
using TypeEnum;

public class Skill_C510004 : Skill
{
    public new static string Name
    {
        get
        {
            return Skill_C510001.Name.EC(HurtType.ICE) + "多重";
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C510004_Tip".L(
                N(Skill_C510001.Name.EC(HurtType.ICE)),
                SN(K("ShootCount").value));
        }
    }

    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        SetSkillProperty("C510001", "ShootCount", level / 2 + 2);
        K("ShootCount").baseValueMax = 10;
    }
}
