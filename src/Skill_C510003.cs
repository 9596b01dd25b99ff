/*
 * Passes level / 2 + 1 for C510001's BallLife through SetSkillProperty, after the same
 * skill-controller refresh when a role exists. Level 4 gives 3, and the tip shows the value cast
 * to int.
 */
using TypeEnum;

public class Skill_C510003 : Skill
{
    public new static string Name
    {
        get
        {
            return Skill_C510001.Name.EC(HurtType.ICE) + "顽强";
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C510003_Tip".L(
                N(Skill_C510001.Name.EC(HurtType.ICE)),
                SN((int)K("BallLife").value));
        }
    }

    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        SetSkillProperty("C510001", "BallLife", level / 2 + 1);
        K("BallLife").baseValueMax = 5;
    }
}
