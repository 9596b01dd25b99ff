/*
 * Passes a negative amount, -level * 0.01, for C510001's ShootInterval, so level 10 gives -0.1.
 * C510001 sets that key's baseValueMin to 0.02.
 */
using TypeEnum;

public class Skill_C510005 : Skill
{
    public new static string Name
    {
        get
        {
            return Skill_C510001.Name.EC(HurtType.ICE) + "快速";
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C510005_Tip".L(
                N(Skill_C510001.Name.EC(HurtType.ICE)),
                SN(K("ShootInterval").value));
        }
    }

    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        SetSkillProperty("C510001", "ShootInterval", -level * 0.01f);
    }
}
