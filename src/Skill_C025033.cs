/// <summary>
/// Adds a nonzero criticalDamage, which makes UseHandle put that bonus on the buff, and shows it in
/// the tip. At level 10 the values are atk 6, def 280, hp 2.8 and criticalDamage 2.2.
/// </summary>
public class Skill_C025033 : Skill_C025032
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025033_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C025033_Tip".L(K("count").value.T(),
                                  K("atk").value.P(100).T(), K("def").value.T(),
                                  K("hp").value.P(100).T(), K("criticalDamage").value.P(100).T(),
                                  K("time").value.T(), cooldownTip);
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("atk").baseValue = 0.5f * level + 1f;
        K("def").baseValue = 25 * level + 30f;
        K("hp").baseValue = 0.25f * level + 0.3f;
        K("criticalDamage").baseValue = 0.2f * level + 0.2f;
    }
}
