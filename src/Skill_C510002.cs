/*
 * Upgrade for C510001 whose name is C510001's name plus a suffix. Each setup first refreshes
 * against the role's skill controller when a role exists, then passes level * 0.2 for C510001's
 * ContinueTime, which is 2 at level 10. Its own ContinueTime has a baseValueMax of 5.
 */
using TypeEnum;

public class Skill_C510002 : Skill
{
    public new static string Name
    {
        get
        {
            return Skill_C510001.Name.EC(HurtType.ICE) + "持久";
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C510002_Tip".L(
                N(Skill_C510001.Name.EC(HurtType.ICE)),
                SN(K("ContinueTime").value));
        }
    }

    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        SetSkillProperty("C510001", "ContinueTime", level * 0.2f);
        K("ContinueTime").baseValueMax = 5;
    }
}
