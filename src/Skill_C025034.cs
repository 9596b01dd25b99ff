/// <summary>
/// Turns on the optional attackSpeed bonus at a fixed 0.25 and rescales the other keys. At level 1,
/// atk is 1.5 * 1 + 0.25 = 1.75, def 60, hp 0.6 and criticalDamage 0.6. The tip lists attackSpeed
/// between criticalDamage and time.
/// </summary>
public class Skill_C025034 : Skill_C025033
{
    public new static string Name
    {
        get
        {
            string nameKey = "Skill_C025034_Name";
            return nameKey.L();
        }
    }

    public override string valueTips
    {
        get
        {
            return "Skill_C025034_Tip".L(K("count").value.T(),
                                  K("atk").value.P(100).T(), K("def").value.T(),
                                  K("hp").value.P(100).T(), K("criticalDamage").value.P(100).T(),
                                  K("attackSpeed").value.P(100).T(), K("time").value.T(), cooldownTip);
        }
    }

    protected override void PropertyHandle()
    {
        base.PropertyHandle();
        K("atk").baseValue = 1.5f * level + 0.25f;
        K("def").baseValue = 30 * level + 30f;
        K("hp").baseValue = 0.3f * level + 0.3f;
        K("criticalDamage").baseValue = 0.3f * level + 0.3f;
        K("attackSpeed").baseValue = 0.25f;
    }
}
