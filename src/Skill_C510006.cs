/*
 * Passes freeze values to C510001, which starts both keys at zero: frozePr gets level / 200 + 0.1
 * and time gets level / 50. Level 20 gives 0.2 and 0.4, and the tip shows them with the froze
 * effect text.
 */
using TypeEnum;

public class Skill_C510006 : Skill
{
    public new static string Name
    {
        get
        {
            return Skill_C510001.Name.EC(HurtType.ICE) + "冰冻";
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C510006_Tip".L(
                N(Skill_C510001.Name.EC(HurtType.ICE)),
                K("frozePr").value.P(100).T(),
                K("time").value.T(), Buff.E(BuffEffectType.Froze));
        }
    }

    protected override void PropertyHandle()
    {
        if (role != null)
            UpdateSkillChange(role.skillController);
        SetSkillProperty("C510001", "frozePr", level / 200f + 0.1f);
        SetSkillProperty("C510001", "time", level / 50f);
    }
}
