/// <summary>
/// Adds the hp key to the inherited buff, so UseHandle's max-HP step now runs, and lists hp in the
/// tip. Level 10 gives atk 5, def 230 and hp 2.3.
/// </summary>
public class Skill_C025032 : Skill_C025031
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025032_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C025032_Tip".L(K("count").value.T(),
                                  K("atk").value.P(100).T(), K("def").value.T(),
                                  K("hp").value.P(100).T(), K("time").value.T(), cooldownTip);
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("atk").baseValue = 0.4f * level + 1f;
        K("def").baseValue = 20 * level + 30f;
        K("hp").baseValue = 0.2f * level + 0.3f;
    }
}
